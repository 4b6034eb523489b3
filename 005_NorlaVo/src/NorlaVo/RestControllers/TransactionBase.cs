/*
 * Base for transactions: it holds the fixed middle-tier endpoint and turns server error codes into
 * messages that can be shown to the user.
 */
using System.Linq;
using NorlaVo.Communication;

namespace NorlaVo.RestControllers
{
    public class TransactionBase
    {
        /// <summary>
        /// A protected constant, so every derived transaction uses this one endpoint; pointing at
        /// another server means changing this value.
        /// </summary>
        protected const string URI = "http://escwebservices.example/MiddleTier130000.ashx";

        /// <summary>
        /// Matches eleven known codes exactly and is case-sensitive. For example, "BadPassword"
        /// gives "The password is incorrect", while "badpassword" or any free-form error text is
        /// returned unchanged by the default branch, so callers can always display the result.
        /// </summary>
        public string ConnectionErrorMessage(string szMessage)
        {
            switch (szMessage)
            {
                case "InvalidResponse":
                    return "The message returned from the server was not the expected response type.  Your session could not be logged in.  Please try logging in again.  If the condition persists please contact melleLor";
                case "NoAssociatedTech":
                    return "There is no technician associated with this ESC user account.  To correct this, your ESC administrator will need to edit your user in 'Setup Users' and associate your login with a technician";
                case "NotLicensed":
                    return "The ESC license code provided to you by melleLor does not permit access to this feature";
                case "InvalidUser":
                    return "The user you specified has not been setup in ESC.  To correct this, your ESC administrator will need to create a user using 'Setup Users'";
                case "NotPermitted":
                    return "The user you specified is not permitted to use this feature.  To correct this, your ESC administrator will need to edit your user using 'Setup Users' and grant you access to this feature";
                case "BadPassword":
                    return "The password is incorrect";
                case "NotEnabled":
                    return "The feature you are trying to use has not been enabled by melleLor in our server.  Please contact melleLor to resolve this";
                case "AlreadyLoggedIn":
                    return "There is already a client logged in with your ID";
                case "NoAccount":
                    return "There is no user setup with the specified email address.  To correct this, you need to contact us and request online access.";
                case "MultiLocation":
                    return "There is more than one location with the email address you are attempting to login with.  You are not permitted to log in.";
                case "NotConfigured":
                    return "There is no password associated with the email login you are attempting to use";
                default:
                    return szMessage;
            }
        }
    }
}
