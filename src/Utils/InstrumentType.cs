/*
 * Enumerates four instrument kinds: contract, spread, commodity and FX.
 */
namespace DataAccessLayer.Utils
{
    public enum InstrumentType
    {
        CONTRACT,
        SPREAD,
        COMMODITY,
        FX
    }

}
