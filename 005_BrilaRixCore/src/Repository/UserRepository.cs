using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Util.Settings;

namespace BrilaRix.Core.Repository
{
    /// <summary>
    /// Uses the base repository behaviour unchanged.
    /// </summary>
    public class UserRepository : EPMBaseRepository<Modelo.POCO.User>
    {
    }
}
