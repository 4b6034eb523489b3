/*
 * Fetches account licensing for a server ID from the main SOAP web service and copies it into a
 * LicensingInfoModel. GetAccountLicensingInfo starts the event-based async call, then polls a
 * completion flag every 20 ms until the Completed handler has filled the model. Errors are never
 * thrown out: a service error, a null result or a failure while starting the call is written into
 * Result, and IsSuccess is true only when Result is exactly "SUCCESS".
 */
using System.Threading.Tasks;
using System;
using SolteRex.Core;

namespace LanvaVex.Controllers
{
  public class RENBEDORWebServiceController
  {
    //used to call the web service.
    private const string VALID_TICKET = "YOUR_SERVICE_TICKET";

    async public static Task<LicensingInfoModel> GetAccountLicensingInfo(String serverid)
    {
      LicensingInfoModel AccountLicensingInfo = new LicensingInfoModel();

      try
      {
        LanvaVex.ESCMainWebService.MainWebService120100SoapClient renbedorMainService = new ESCMainWebService.MainWebService120100SoapClient();
        bool bComplete = false;
        // The handler is attached before the request starts, so the completion event cannot be
        // missed.
        renbedorMainService.GetDetailsByServerIDCompleted += (object sender, ESCMainWebService.GetDetailsByServerIDCompletedEventArgs e) =>
        {
          TraceEx.Info("Received Account Licensing from the Web Service");
          try
          {
            // Errors are thrown here only so the catch below records their message in Result.
            if (e.Error != null) 
              throw new Exception(e.Error.Message);
            if (e.Result == null) 
              throw new Exception("Null result received");
              AccountLicensingInfo.Enabled = e.Result.Enabled;
              AccountLicensingInfo.EnabledAHS = e.Result.EnabledAHS;
              AccountLicensingInfo.EnabledAtR = e.Result.EnabledAtR;
              AccountLicensingInfo.EnabledFO = e.Result.EnabledFO;
              AccountLicensingInfo.EnabledMO = e.Result.EnabledMO;
              AccountLicensingInfo.EnabledMW = e.Result.EnabledMW;
              AccountLicensingInfo.EnabledSQ = e.Result.EnabledSQ;
              AccountLicensingInfo.LicensesFO = e.Result.LicensesFO;
              AccountLicensingInfo.LicensesMO = e.Result.LicensesMO;
              AccountLicensingInfo.LicensesMW = e.Result.LicensesMW;
              AccountLicensingInfo.CompanyName = e.Result.Name;
              AccountLicensingInfo.ServerID = e.Result.ServerID;
              AccountLicensingInfo.Version = e.Result.Version;
              // Any tier other than Release or Beta leaves Tier null.
              switch (e.Result.Tier)
            { 
              case ESCMainWebService.eTier120100.Release:
                AccountLicensingInfo.Tier = "Release";
                break;
              case ESCMainWebService.eTier120100.Beta:
                AccountLicensingInfo.Tier = "Beta";
                break;
            }
            AccountLicensingInfo.Result = "SUCCESS";
          }
          catch (Exception ex)
          {
            AccountLicensingInfo.Result = ex.Message;
          }

          // Set on failure as well, so the polling loop below ends once the event has fired.
          bComplete = true;
          TraceEx.Info("Account Licensing processed");
        };

        TraceEx.Info("Requesting Account Licensing from the Web Service");
        renbedorMainService.GetDetailsByServerIDAsync(VALID_TICKET, serverid);
        TraceEx.Info("Done Requesting Account Licensing from the Web Service");
        // Awaits 20 ms per turn instead of blocking, so the calling thread stays free while the
        // handler finishes.
        while (!bComplete) 
          await Task.Delay(20);
        TraceEx.Info ("GetAccountLicensingInfo complete");
      }
      catch (Exception ex)
      {
        AccountLicensingInfo.Result = "Unable to retrieve licensing information. Error:" + ex.Message;
        TraceEx.Error(AccountLicensingInfo.Result);
      }

      return AccountLicensingInfo;
    }
  }

  public class LicensingInfoModel
  {
    public string ServerID { get; set; }
    public string CompanyName { get; set; }
    public bool Enabled { get; set; }
    public bool EnabledFO { get; set; }
    public bool EnabledMW { get; set; }
    public bool EnabledMO { get; set; }
    public bool EnabledAHS { get; set; }
    public bool EnabledSQ { get; set; }
    public bool EnabledAtR { get; set; }
    public int LicensesFO { get; set; }
    public int LicensesMO { get; set; }
    public int LicensesMW { get; set; }
    public string Tier { get; set; }
    public string Version { get; set; }
    public string Result { get; set; }
    /// <summary>
    /// Compares against the exact string the handler sets on success, so any error message reads as
    /// false.
    /// </summary>
    public bool IsSuccess
    {
      get
      {
        return Result == "SUCCESS";
      }
    }
  }
}
