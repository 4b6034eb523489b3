/*
 * Lists card reader states with fixed integer values covering connection, swipe outcome,
 * authorization result and auto-configuration.
 */
namespace PritaBex.Models.MilaRexHelpers
{
    public enum MilaRexCardReaderStatus
    {
        Disconnected = 0, 
        Connected = 1, 
        Connecting = 2, 
        Ready = 3, 
        NotReady = 4, 
        Swiping = 5, 
        BadSwipe = 6, 
        GoodSwipe = 7, 
        Timeout = 8, 
        Error = 9, 
        Authorizing = 10, 
        Accepted = 11, 
        Declined = 12, 
        AutoConfig = 13, 
    }
}
