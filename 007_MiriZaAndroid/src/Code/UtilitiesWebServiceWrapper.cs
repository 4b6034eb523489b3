/*
 * Sends user feedback to the Utilities web service, running the synchronous call on a thread-pool
 * thread; any exception surfaces when the returned task is awaited.
 */
using System.Threading.Tasks;
using PritaBex.Models;
using LanvaVex.ApplicationObjects;
using MiriZa.Android.UtilitiesWebService;

namespace MiriZa.Android.Code
{
    public class UtilitiesWebServiceWrapper : IUtilitiesWebService
    {
        public async Task MobileFeedback(string ServerID, string TechID, int Type, string Email, string Feedback)
        {
            await Task.Run(() =>
            {
                var ws = new UtilitiesWebService130000();
                ws.MobileFeedback("<SERVICE_PASSWORD>", ServerID, TechID, Type, Email, Feedback);
            });
        }
    }
}
