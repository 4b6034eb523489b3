/*
 * Searches, loads, creates and modifies customers and customer locations through middle-tier
 * transactions. All methods share the controller's static current-transaction field. Each one
 * cancels the previous pending call, registers its own transaction before sending, and on
 * completion or failure clears the field only while it still holds that transaction. Search,
 * details and bundle loads return models mapped by the base class. Add builds its request field by
 * field, optionally includes coordinates, and reads the new customer and location numbers from the
 * reply. The two Modify overloads send serialized models under separate message names.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using NorlaVo.Communication;
using SolveTia.Models;

namespace NorlaVo.RestControllers
{
	public class CustomerController : RestBaseController
	{
        /// <summary>
        /// Pending transaction for customer calls only. Starting any customer method cancels
        /// whatever this field holds.
        /// </summary>
        private static ITransaction m_CurrentTransaction;

        /// <summary>
        /// Aborts the customer request that is still outstanding, if any.
        /// </summary>
        public static void CancelTransaction()
        {
            RestBaseController.CancelTransaction(m_CurrentTransaction);
        }

        /// <summary>
        /// Free-text search. The query is sent unchanged as one Query element, and the result is a
        /// list of customer-location summaries.
        /// </summary>
        public static async Task<List<CustomerLocationListModel>> List(string szQuery)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("MobileCustomerLocationSearchRequest");
            // If the query is null, the XElement constructor produces an empty Query element.
            xmlRequest.Add(new XElement("Query", szQuery));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileCustomerLocationSearchResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<List<CustomerLocationListModel>>(mtResponse);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Returns the details model for one customer at one location, identified by the customer
        /// and location numbers together.
        /// </summary>
        public static async Task<CustomerModel> Load(string szCustNo, string szLocNo)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("MobileCustomerDetailsRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileCustomerDetailsResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<CustomerModel>(mtResponse);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Same keys as Load, but the reply is mapped to a bundle model and uses the
        /// MobileCustomerBundle message pair.
        /// </summary>
        public static async Task<CustomerLocationBundleModel> LoadBundle(string szCustNo, string szLocNo)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("MobileCustomerBundleRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileCustomerBundleResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<CustomerLocationBundleModel>(mtResponse);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Creates a customer and returns the numbers the middle tier assigned. The coordinate
        /// parameters are ints and default to 0, which means "not supplied".
        /// </summary>
        public static async Task<CustomerAddResultModel> Add(string szTech, string szFirstName, string szLastName, string szAddress1,
            string szAddress2, string szCity, string szState, string szZip, string szPhone, string szEmail, 
            int szLatitude = 0, int szLongitude = 0)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("CreateCustomerRequest");
            xmlRequest.Add(new XElement("Tech", szTech));
            xmlRequest.Add(new XElement("FirstName", szFirstName));
            xmlRequest.Add(new XElement("LastName", szLastName));
            xmlRequest.Add(new XElement("Address1", szAddress1));
            xmlRequest.Add(new XElement("Address2", szAddress2));
            xmlRequest.Add(new XElement("City", szCity));
            xmlRequest.Add(new XElement("State", szState));
            xmlRequest.Add(new XElement("Zip", szZip));
            xmlRequest.Add(new XElement("Phone", szPhone));
            xmlRequest.Add(new XElement("Email", szEmail));
            // Coordinates are sent only when both are nonzero. With szLatitude 40 and szLongitude
            // 0, neither element is added, and the request ends at Email.
            if (szLatitude != 0 && szLongitude != 0)
            {
                xmlRequest.Add(new XElement("Latitude", szLatitude));
                xmlRequest.Add(new XElement("Longitude", szLongitude));
            }
            // Serialized only after the optional coordinate elements have been decided, so the
            // string matches what was appended.
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
				MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "CreateCustomerResponse");
				if (m_CurrentTransaction == transaction)
					m_CurrentTransaction = null;

				XElement xelDoc = (XElement)mtResponse.Response.FirstNode;
                // CustNo and LocNo are read as direct children of the response element, not from
                // the first child node read just above.
                String szCustNo = XElementToString(mtResponse.Response.Element("CustNo"));
                String szLocNo = XElementToString(mtResponse.Response.Element("LocNo"));

                // The result carries only the two identifiers. Callers have to load the customer
                // again to get its full details.
                CustomerAddResultModel newCust = new CustomerAddResultModel
                {
					CustNo = szCustNo, 
					LocNo = szLocNo
				};
				return newCust;
			}
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Updates customer-level data. The overload below takes a CustomerLocationModel and sends
        /// a different message.
        /// </summary>
        public static async Task Modify(CustomerModel model)
        {
			CancelTransaction ();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            // The base class serializes the customer model into the request under this message
            // name.
            string sRequest = RequestWithParameters<CustomerModel>("MobileCustomerModifyRequest", model);
            try
            {
                // Success is only that the call completes; any error reaches the caller as an
                // exception from this await.
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileCustomerModifyResponse");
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

        /// <summary>
        /// Updates a single location rather than the customer record. C# picks the overload from
        /// the static argument type.
        /// </summary>
        public static async Task Modify(CustomerLocationModel model)
        {
			CancelTransaction ();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            // Uses the location-specific message pair, so the middle tier can tell a location
            // change from a customer change.
            string sRequest = RequestWithParameters<CustomerLocationModel>("MobileCustomerLocationModifyRequest", model);
            try
            {
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileCustomerLocationModifyResponse");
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
