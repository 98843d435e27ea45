/*
 * Holds process-wide static settings: the local database path and the SQLite platform
 * implementation.
 */
using SQLite.Net.Interop;

namespace BrilaRix.Core.Util
{
	/// <summary>
	/// Configuration class.
	/// </summary>
	public class Config
	{
		public static string CaminhoBancoDadosLocal { get; set; }
		public static ISQLitePlatform SQLitePlatform { get; set; }
	}
}
