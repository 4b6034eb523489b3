/*
 * Names the two map modes: current location or first availability.
 */
namespace SolteRex.Core.ViewModels
{
    public enum MapType
    {
        Current_Location,
        First_Availability
    }
}
