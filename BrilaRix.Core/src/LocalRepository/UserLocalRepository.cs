/*
 * Stores users in the local SQLite database using only the base repository operations, and creates
 * the user table on construction.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Converter;
using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;

#endregion

namespace BrilaRix.Core.LocalRepository
{
    public class UserLocalRepository : BaseLocalRepository<User, UserEntity, UserConverter>
    {
        #region Construtor

        public UserLocalRepository()
        {
            _banco.CreateTable<UserEntity>();
        }

        #endregion
    }
}
