/*
 * Holds a server URL, credentials and a TimeToUpdate value that is null when unset.
 */
namespace BrilaRix.Core.Modelo.ValueObjects
{
	public class Settings
	{
		public string ServerURL { get; set; }


		public string User { get; set; }


		public string Password { get; set; }

		public int? TimeToUpdate { get; set; }
	}
}
