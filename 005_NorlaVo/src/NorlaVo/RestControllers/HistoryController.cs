/*
 * Fetches service history from the middle tier: a list for a customer and location selected by
 * block number, and the detail entries for one invoice. Both calls share one static tracked
 * transaction, cancel any earlier tracked request before starting, and deserialize the reply with
 * GetResponseObject.
 */
using NorlaVo.Communication;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolveTia;
using SolveTia.Models;
using System.Xml.Linq;

namespace NorlaVo.RestControllers
{
    public class HistoryController : RestBaseController
    {
        #region Transaction and Requests

        /// <summary>
        /// Shared by both history calls, so starting a details load hands a pending list request to
        /// CancelTransaction, and the other way round.
        /// </summary>
        private static ITransaction m_CurrentTransaction;

        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public async static Task<HistoryModel> List(string szCustNo, string szLocNo, int iBlockNo)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("MobileHistoryListRequest");

            xeRequest.Add(new XElement("CustNo", szCustNo));
            xeRequest.Add(new XElement("LocNo", szLocNo));
            // The block number is sent unchanged; the reply for that block is returned as one
            // HistoryModel.
            xeRequest.Add(new XElement("BlockNo", iBlockNo));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileHistoryListResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<HistoryModel>(response);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }


        public async static Task<List<HistoryEntry>> Load(string szInvoiceNo, string szLogonName)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("MobileHistoryDetailsRequest");

            // Details are requested by invoice number together with the logon name, and come back
            // as a list of entries.
            xeRequest.Add(new XElement("InvoiceNo", szInvoiceNo));
            xeRequest.Add(new XElement("LogonName", szLogonName));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileHistoryDetailsResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<List<HistoryEntry>>(response);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }
        #endregion
    }
}
