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
            m_CurrentTransaction = TransactionInstance();

            XElement xeRequest = createEscmsg("MobileInventorySearchRequest");

            xeRequest.Add(new XElement("SearchTerm", szSearchTerm));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileInventorySearchResponse");

                m_CurrentTransaction = null;

                return GetResponseObject<List<InventoryItemListModel>>(response);
            }
            catch (Exception ex)
            {
                m_CurrentTransaction = null;

                throw ex;
            }
        }
        #endregion
    }
}
