/*
 * Loads the mobile settings for the signed-in technician. It keeps one static in-flight
 * transaction, cancels that before starting a new one, and clears it afterwards only if no newer
 * call took its place. The request adds a Tech element with Credentials.TechNo after the
 * serialized criteria. Once the reply is parsed, four string fields are decrypted through the
 * IEncryptionInterface resolved from the Mvx container.
 */
using RalroVo.PortableCompat;
using SolveTia;
using SolveTia.Models;
using MvvmCross.Platform;
using System;
using System.Threading.Tasks;

namespace NorlaVo.RestControllers
{
    public class SettingsController : RestBaseController
    {
        private static ITransaction m_CurrentTransaction;

        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public static async Task<MobileSettings> Load(MobileSettingsCriteriaModel criteria)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            //Create the parameters for the Settings Request
            string szRequest = RequestWithParameters("MobileSettingsRequest", criteria, "Tech", Credentials.TechNo);

            try
            {
                Communication.MiddleTierResponse res = await transaction.RunTransaction(szRequest, "MobileSettingsResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                var ms = GetResponseObject<MobileSettings>(res);

                // Resolved on each call, after parsing; errors from resolving or decrypting reach
                // the catch below and are rethrown.
                IEncryptionInterface encr = Mvx.Resolve<IEncryptionInterface>();
                // Only non-empty values go to Decrypt; null or empty fields are returned
                // unchanged.
                if (!string.IsNullOrEmpty(ms.MWKey))
                {
                    ms.MWKey = encr.Decrypt(ms.MWKey);
                }
                if (!string.IsNullOrEmpty(ms.MWName))
                {
                    ms.MWName = encr.Decrypt(ms.MWName);
                }
                if (!string.IsNullOrEmpty(ms.MWSiteID))
                {
                    ms.MWSiteID = encr.Decrypt(ms.MWSiteID);
                }
                if (!string.IsNullOrEmpty(ms.ClearentApiKey))
                {
                    ms.ClearentApiKey = encr.Decrypt(ms.ClearentApiKey);
                }
                
                return ms;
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
