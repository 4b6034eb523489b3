/*
 * Searches inventory items on the middle tier by a free-text term and deserializes the reply into
 * list models. Like the other controllers, it keeps one static tracked transaction and cancels any
 * earlier tracked search before sending a new one.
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
    public class InventoryController : RestBaseController
    {
        #region Transaction and Requests

        private static ITransaction m_CurrentTransaction;

        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public async static Task<List<InventoryItemListModel>> List(string szSearchTerm)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("MobileInventorySearchRequest");

            // The search term is sent unchanged as the only parameter; the server decides how it
            // is matched.
            xeRequest.Add(new XElement("SearchTerm", szSearchTerm));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileInventorySearchResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<List<InventoryItemListModel>>(response);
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
