/*
 * Contract for removing local database data.
 */
#region Namespaces


#endregion

namespace BrilaRix.Core.LocalRepository
{
    public interface IRemoveBancoLocal
    {
        void Remove();
    }
}
