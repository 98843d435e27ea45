/*
 * Database row for a user, holding profile data plus the connection settings that the domain
 * object keeps in a separate Settings object.
 */
using SQLite.Net.Attributes;

namespace BrilaRix.Core.LocalRepository.Entities
{
    public class UserEntity:BaseEntity
    {
        public string Name
        {
            get;
            set;
        }

        public string Phone
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }


        #region Settings
        /// <summary>
        /// These four columns make up the flattened Settings object. TimeToUpdate is nullable, so
        /// it can be left unset.
        /// </summary>
        public int? TimeToUpdate
        {
            get;
            set;
        }

        public string ServerURL
        {
            get;
            set;
        }

        public string User
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }
        #endregion

        public byte[] Photo
        {
            get;
            set;
        }
    }
}
