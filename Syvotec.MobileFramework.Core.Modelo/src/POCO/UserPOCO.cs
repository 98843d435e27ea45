/*
 * Abstract data object that adds Login and Senha string properties to the inherited integer Id.
 */
namespace Syvotec.MobileFramework.Core.Modelo.POCO
{
    public abstract class UserPOCO : BasePOCO
    {
        public string Login { get; set; }
        public string Senha { get; set; }
    }
}
