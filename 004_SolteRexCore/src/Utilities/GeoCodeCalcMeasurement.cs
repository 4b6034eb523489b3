/*
 * Distance unit, miles or kilometers, for geographic calculations.
 */
namespace SolteRex.Core.Utilities
{
    public enum GeoCodeCalcMeasurement
    {
        Miles,
        Kilometers
    }
}
