/*
 * Sends agreement requests for one customer location to the middle tier and converts the replies.
 * Each public method follows the same sequence: it cancels whatever call this controller still has
 * pending, creates a fresh transaction and stores it in the shared static field, builds an XML
 * request, and awaits the named response. When a call finishes, successfully or not, it clears the
 * field only if the field still holds its own transaction. List, Load and HasActiveAgreement build
 * their XML by hand. Add and Modify serialize an AgreementModel through the base class.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using NorlaVo.Communication;
using SolveTia.Models;

namespace NorlaVo.RestControllers
{
    /// <summary>
    /// Static-only controller. It gets transaction creation, request helpers and XML conversion
    /// from RestBaseController.
    /// </summary>
    public class AgreementController: RestBaseController
    {

        /// <summary>
        /// The single in-flight transaction for this controller. It is declared here, so it is
        /// separate from the fields of the other controllers. A new call replaces it, and the call
        /// that set it clears it.
        /// </summary>
        private static ITransaction m_CurrentTransaction;

        /// <summary>
        /// Public so callers outside the controller can abort the pending agreement request. The
        /// field is handed to the base class as it stands, and may be null when nothing is pending.
        /// </summary>
        public static void CancelTransaction()
        {
            RestBaseController.CancelTransaction(m_CurrentTransaction);
        }

        public static async Task<List<AgreementModel>> List(string szCustNo, string szLocNo)
        {
            // Cancelling first means a new agreement call supersedes an older one that is still
            // running, so only one request per controller is outstanding.
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            // The field is set before the request is sent, so a concurrent CancelTransaction can
            // reach this call while it awaits.
            m_CurrentTransaction = transaction;

            // The message name and the expected response name passed to RunTransaction form a
            // fixed pair, so renaming one side means renaming the other.
            XElement xmlRequest = createEscmsg("MobileAgreementsListRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            // Serialized on one line without indentation; this string is what RunTransaction
            // sends.
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                // Called through the field rather than the local. No await comes between the
                // assignment and this call, so both hold the same transaction here.
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAgreementsListResponse");
                // The reference check matters because a newer call may have replaced the field
                // during the await. Clearing it unconditionally would drop that newer transaction,
                // and a later CancelTransaction could no longer reach it.
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                // The base class maps the response to the agreement list.
                return GetResponseObject<List<AgreementModel>>(mtResponse);
            }
            catch (Exception ex)
            {
                // Same reference check on failure, so a cancelled or failed call does not wipe a
                // newer call's transaction. The exception is then passed on to the caller.
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task<AgreementModel> Load (string szCustNo, string szLocNo, string szAgreement)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("MobileAgreementLoadRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            xmlRequest.Add(new XElement("Agreement", szAgreement));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAgreementLoadResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<AgreementModel>(mtResponse);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task Add(AgreementModel model)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            // The model is turned into the request string by the base class, using the given
            // message name.
            string sRequest = RequestWithParameters<AgreementModel>("MobileAgreementAddRequest", model);
            try
            {
                // The response is not inspected. Returning normally is the only success signal,
                // and errors surface as exceptions.
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileAgreementAddResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
            }
            catch(Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task Modify(AgreementModel model)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            string sRequest = RequestWithParameters<AgreementModel>("MobileAgreementModifyRequest", model);
            try
            {
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileAgreementModifyResponse");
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

        public static async Task<bool> HasActiveAgreement(string szCustNo, string szLocNo)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("MobileAgreementHasActiveRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAgreementHasActiveResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                // The answer is read from the ActiveAgreement child directly under the response
                // element and converted by the base helper.
                return XElementToBoolean(mtResponse.Response.Element("ActiveAgreement"));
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
