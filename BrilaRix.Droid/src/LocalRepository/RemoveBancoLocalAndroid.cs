using System.IO;
using BrilaRix.Core.LocalRepository;
using BrilaRix.Core.Util;

namespace BrilaRix.Droid.LocalRepository
{
    ///<summary>
    /// Classe responsável por remover o banco de dados local da plataforma Android
    ///</summary>
    public class RemoveBancoLocalAndroid : IRemoveBancoLocal
    {
        public void Remove()
        {
            // File.Delete does not throw when the file is already gone.
            File.Delete(Config.CaminhoBancoDadosLocal);
        }
    }
}
