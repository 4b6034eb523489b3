/*
 * Logs in by sending the user name and password, each passed through EncryptString. On success it
 * records the plain user name, the technician number from the reply's TechID and the server's
 * ClientVersion attribute, using the same cancel, track and clear pattern on its own static slot.
 */
using NorlaVo.Communication;
using System;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace NorlaVo.RestControllers
{
    public class LoginController : RestBaseController
    {
        private static ITransaction m_CurrentTransaction = null;

        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }
        
        public async static Task Login(string User, string Password)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            EncryptString e = new EncryptString();
            XElement MOBREQ = createEscmsg("MobileLoginRequest");
            MOBREQ.Add(new XElement("User", e.Encrypt(User)));
            MOBREQ.Add(new XElement("Password", e.Encrypt(Password)));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                MiddleTierResponse rsp = await transaction.RunTransaction(request, "MobileLoginResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                //credentials
                Credentials.UserName = User;
                Credentials.TechNo = XElementToString(rsp.Response.Element("TechID"));
                // The version is read from the root element of the raw envelope, not from
                // Response. If that attribute is missing, .Value throws after UserName and TechNo
                // are already set, and the catch rethrows it, so Login fails.
                ConnectionServerVersion = XDocument.Parse(rsp.Envelope).Root.Attribute("ClientVersion").Value;

            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

    }
}
