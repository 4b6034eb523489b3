/*
 * Fetches map data from the middle tier for two kinds of query, general locations and technician
 * locations, and each returns a MapDataBundleModel. Both calls share one static
 * current-transaction slot. Starting either call cancels whatever request this controller still
 * has in flight, serializes the criteria into a request envelope, awaits the reply and
 * deserializes it. After the call completes or fails, the slot is cleared only if it still holds
 * that call's own transaction.
 */
using SolveTia;
using SolveTia.Models;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace IxnoRia.RestControllers
{
    public class MappingController : NorlaVo.RestControllers.RestBaseController
    {
        /// <summary>
        /// One slot serves both methods, so a location request cancels a pending tech request and
        /// the reverse; it is separate from other controllers' slots, so settings calls are not
        /// touched.
        /// </summary>
        private static NorlaVo.RestControllers.ITransaction m_CurrentTransaction;

        /// <summary>
        /// Cancels but does not clear the slot; the pending call clears it once its await finishes
        /// or throws.
        /// </summary>
        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public static async Task<MapDataBundleModel> GetMappingData(MapLocationCriteriaModel criteria)
        {
            CancelTransaction(m_CurrentTransaction);
            NorlaVo.RestControllers.ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            //Create the parameters for the Mapping Request
            string szRequest = RequestWithParameters("GetMappingDataRequest", criteria);

            try
            {
                NorlaVo.Communication.MiddleTierResponse res = await m_CurrentTransaction.RunTransaction(szRequest, "GetMappingDataResponse");

                // If a newer call replaced the slot while this one awaited, the newer transaction
                // is left in place so it can still be cancelled.
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<MapDataBundleModel>(res);
            }
            catch (Exception err)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw err;
            }
        }

        public static async Task<MapDataBundleModel> GetTechMappingData(MapTechLocationsCriteriaModel criteria)
        {
            CancelTransaction(m_CurrentTransaction);
            NorlaVo.RestControllers.ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            //Create the parameters for the Tech Mapping Request
            string szRequest = RequestWithParameters("GetTechMappingDataRequest", criteria);

            try
            {
                NorlaVo.Communication.MiddleTierResponse res = await m_CurrentTransaction.RunTransaction(szRequest, "GetTechMappingDataResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<MapDataBundleModel>(res);
            }
            catch (Exception err)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw err;
            }
        }
    }
}
