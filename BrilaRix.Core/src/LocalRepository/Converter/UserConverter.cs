/*
 * Maps users between the domain object and the database row. The domain object's separate Settings
 * object is flattened into columns on the same row, and rebuilt on the way back.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;

#endregion

namespace BrilaRix.Core.LocalRepository.Converter
{
    public class UserConverter : IConverter<User, UserEntity>
    {
        #region IConverter<User,UserEntity> Members

        public User EntityToPOCO(UserEntity objeto)
        {
            User user = new User
            {
                Guid = objeto.Id,
                Name = objeto.Name,
                Email = objeto.Email,
                Phone = objeto.Phone,
                Photo = objeto.Photo,
            };

            // Settings is always created when reading, even if every settings column is null, so
            // callers can read user.Settings without a null check.
            user.Settings = new Settings
            {
                User = objeto.User,
                Password = objeto.Password,
                ServerURL = objeto.ServerURL,
                TimeToUpdate = objeto.TimeToUpdate
            };



            return user;
        }

        public UserEntity POCOToEntity(User objeto)
        {
            // The domain user must carry a non-null Settings object, because its four values are
            // read directly into the row.
            UserEntity user = new UserEntity
            {
                Id = objeto.Guid,
                Name = objeto.Name,
                Email = objeto.Email,
                Phone = objeto.Phone,
                Photo = objeto.Photo,
                TimeToUpdate = objeto.Settings.TimeToUpdate,
                Password = objeto.Settings.Password,
                ServerURL = objeto.Settings.ServerURL,
                User = objeto.Settings.User
            };

            return user;
        }

        #endregion
    }
}
