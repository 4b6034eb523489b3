 
using SolveTia;
using ESCtoClientCommunicationModels.Models.Messages;
using ESCtoClientCommunicationModels.Models.Messages.Incoming.ServerResponses;
using ESCtoClientCommunicationModels.Models.Messages.Outgoing.ClientRequests;
using SolveTia.Models;
 

using ESCtoClientCommunicationModels.Models.Messages.Incoming.Notifications;
using LanvaVex.ApplicationObjects;


namespace GarviLio.Core.ApplicationObjects
{
    public interface IMobileDemoInterface
    {
        string CreateTech();
    }
}
