/*
 * Marks types that carry a Settings object, as Project, Task and User do.
 */
namespace BrilaRix.Core.Modelo.ValueObjects
{
	public interface ISettings
	{
		Settings Settings { get; set;}
	}
}
