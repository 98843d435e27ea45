/*
 * Adds nothing, so User requests use only the inherited repository calls.
 */
using BrilaRix.Core.Modelo.POCO;

namespace BrilaRix.Core.Repository
{
    public class UserRepository : EPMBaseRepository<Modelo.POCO.User>
    {
    }
}
