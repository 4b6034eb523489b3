/*
 * Sends a text message with priority, subject, body, user and technician ID to the middle tier. It
 * follows the same pattern as the other controllers: any message still in flight is cancelled, and
 * the new transaction is kept in this class's own static slot. Afterwards the slot is cleared only
 * if it still holds this call's transaction.
 */
using NorlaVo.Communication;
using System;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace NorlaVo.RestControllers
{
    public class MessageController : RestBaseController
    {
        private static ITransaction m_CurrentTransaction = null;

        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public async static Task Send(string szPriority, string szSubject, string szBody, string szUser, string szTechID)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("SendTextMessageReq");
            MOBREQ.Add(new XElement("Priority", szPriority));
            MOBREQ.Add(new XElement("Subject", szSubject));
            MOBREQ.Add(new XElement("Body", szBody));
            MOBREQ.Add(new XElement("User", szUser));
            MOBREQ.Add(new XElement("TechID", szTechID));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                // The reply is not read; returning without an exception is the only sign that the
                // message went through.
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "SendTextMessageResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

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
