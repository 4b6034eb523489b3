/*
 * Decides whether a dispatch may be removed from the device by running every check in turn without
 * stopping early. Each failed check clears the result flag and overwrites the status text, so the
 * caller gets false plus the message of the last failing check; when all pass it gets true and an
 * empty string.
 */
using System;
using System.Linq;

using SolveTia;

namespace LanvaVex.Controllers
{
  public class DispatchLogicController
  {
    public static bool DispatchCanBeRemoved(MobileDispatch Dispatch, ref string DispatchCanBeRemovedStatus)
    {
      var bIsSafeToRemove = true;
      DispatchCanBeRemovedStatus = String.Empty;

      if (Dispatch.ItemsModifiedOnDevice)
      {
        DispatchCanBeRemovedStatus = "Once the invoice has been modified, the dispatch can't be removed from the device";
        bIsSafeToRemove = false;
      }
      
      // Payments are compared in whole cents after truncation: 0.004 becomes 0 and passes, while
      // 0.01 becomes 1 and blocks removal.
      if ((int)(Dispatch.PaymentsTotal * 100) != 0)
      {
        DispatchCanBeRemovedStatus = "A dispatch can't be removed from the device once there is a payment";
        bIsSafeToRemove = false;
      }
      
      if (!String.IsNullOrEmpty(Dispatch.AuthorizationSignature) || !String.IsNullOrEmpty(Dispatch.AcceptanceSignature))
      {
        DispatchCanBeRemovedStatus = "A dispatch with a signature can't be removed from the device";
        bIsSafeToRemove = false;
      }

      // Requires Globals.MobileSettings to be loaded. A status with no matching code name passes
      // this check, and only the first match is used.
      var matchingStatusCodes = GarviLio.Core.Globals.MobileSettings.StatusCodes.Where(n => n.Name.Equals(Dispatch.Status)).ToList();
      
      if (matchingStatusCodes.Count != 0)
      {
        var thisStatusCode = matchingStatusCodes[0];
        
        if (thisStatusCode.Active || thisStatusCode.Complete)
        {
          DispatchCanBeRemovedStatus = "Only pending dispatches can be removed from the device";
          bIsSafeToRemove = false;
        }
      }
      
      // Equipment with no counter value is treated as added on the device and blocks removal, just
      // like modified equipment.
      if (Dispatch.Equipment.Where(n => String.IsNullOrEmpty(n.Counter) || n.Modified).ToList().Count != 0)
      {
        DispatchCanBeRemovedStatus = "A dispatch with modified or added equipment can't be removed from the device";
        bIsSafeToRemove = false;
      }

      // Any non-empty unsent notes text blocks removal.
      if (!String.IsNullOrEmpty(Dispatch.UnsentNotes))
      {
        DispatchCanBeRemovedStatus = "A dispatch with unsent dispatch notes can't be removed from the device";
        bIsSafeToRemove = false;
      }

      return bIsSafeToRemove;
    }
  }
}
