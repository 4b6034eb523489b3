using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using NorlaVo.Communication;
using SolveTia.Models;

namespace NorlaVo.RestControllers
{
    public class AgreementController: RestBaseController
    {

        private static ITransaction m_CurrentTransaction;

        public static void CancelTransaction()
        {
            RestBaseController.CancelTransaction(m_CurrentTransaction);
        }

        public static async Task<List<AgreementModel>> List(string szCustNo, string szLocNo)
        {
            CancelTransaction();
            m_CurrentTransaction = TransactionInstance();

            XElement xmlRequest = createEscmsg("MobileAgreementsListRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAgreementsListResponse");
                m_CurrentTransaction = null;

                return GetResponseObject<List<AgreementModel>>(mtResponse);
            }
            catch (Exception ex)
            {
                m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task<AgreementModel> Load (string szCustNo, string szLocNo, string szAgreement)
        {
            CancelTransaction();
            m_CurrentTransaction = TransactionInstance();

            XElement xmlRequest = createEscmsg("MobileAgreementLoadRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            xmlRequest.Add(new XElement("Agreement", szAgreement));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAgreementLoadResponse");
                m_CurrentTransaction = null;

                return GetResponseObject<AgreementModel>(mtResponse);
            }
            catch (Exception ex)
            {
                m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task Add(AgreementModel model)
        {
            CancelTransaction();
            m_CurrentTransaction = TransactionInstance();

            string sRequest = RequestWithParameters<AgreementModel>("MobileAgreementAddRequest", model);
            try
            {
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileAgreementAddResponse");
                m_CurrentTransaction = null;
            }
            catch(Exception ex)
            {
                m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task Modify(AgreementModel model)
        {
            CancelTransaction();
            m_CurrentTransaction = TransactionInstance();

            string sRequest = RequestWithParameters<AgreementModel>("MobileAgreementModifyRequest", model);
            try
            {
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileAgreementModifyResponse");
                m_CurrentTransaction = null;
            }
            catch (Exception ex)
            {
                m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task<bool> HasActiveAgreement(string szCustNo, string szLocNo)
        {
            CancelTransaction();
            m_CurrentTransaction = TransactionInstance();

            XElement xmlRequest = createEscmsg("MobileAgreementHasActiveRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAgreementHasActiveResponse");
                m_CurrentTransaction = null;

                return XElementToBoolean(mtResponse.Response.Element("ActiveAgreement"));
            }
            catch (Exception ex)
            {
                m_CurrentTransaction = null;
                throw ex;
            }
        }
    }
}
