/*
 * Abstract base class that gives derived data objects a readable, writable integer Id.
 */
namespace Syvotec.MobileFramework.Core.Modelo.POCO
{
    public abstract class BasePOCO
    {
        public int Id { get; set; }
    }
}
