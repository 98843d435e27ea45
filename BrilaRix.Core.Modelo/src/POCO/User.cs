using BrilaRix.Core.Modelo.ValueObjects;

namespace BrilaRix.Core.Modelo.POCO
{
	public class User : BaseGuidPOCO, ISettings
	{
		public string Name { get; set; }

		public string Phone { get; set; }

		public string Email { get; set; }

		public Settings Settings { get; set; }

		/// <summary>
		/// byte [] é o patrão para o Android, pois a classe image só funciona no iOS, se eu usar o byte [], funciona para ambos
		/// </summary>
		public byte[] Photo { get; set; }

		/// <summary>
		/// Settings starts non-null. Photo stays null until it is assigned.
		/// </summary>
		public User()
		{
			this.Settings = new Settings();
		}
	}
}
