/*
 * Fetches, lists and uploads attached documents and images through middle-tier transactions. Every
 * method cancels the controller's previous pending call, registers a new transaction in the shared
 * static field, sends an XML request and waits for the named reply. On completion or failure, each
 * call clears the field only if it still holds its own transaction, then returns or rethrows. Two
 * overloads each of Load and List use different message pairs. The one-argument Load and the
 * two-argument List return models built by the base class. The three-argument Load and the
 * three-argument List parse the reply XML here: the first decodes Base64 document content, the
 * second collects ID and Name pairs.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using NorlaVo.Communication;
using SolveTia;
using SolveTia.Models;

namespace NorlaVo.RestControllers
{
	public class AttachedDocumentsController : RestBaseController
	{
		/// <summary>
		/// Holds the one outstanding transaction for this controller. It is independent of the
		/// same-named fields in the other controllers.
		/// </summary>
		private static ITransaction m_CurrentTransaction;

		/// <summary>
		/// Lets callers abort whichever attached-document request is currently pending.
		/// </summary>
		public static void CancelTransaction()
		{
			RestBaseController.CancelTransaction (m_CurrentTransaction);
		}

		public static async Task<List<AttachedDocumentModel>> List(string szCustNo, string szLocNo)
		{
			// Any earlier request from this controller is cancelled before the new one starts, so
			// the request just sent is the only one outstanding.
			CancelTransaction ();
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

			XElement xmlRequest = createEscmsg("MobileAttachedDocumentsByCustomerRequest");
			xmlRequest.Add(new XElement("CustNo", szCustNo));
			xmlRequest.Add(new XElement("LocNo", szLocNo));
			string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

			try
			{
				MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAttachedDocumentsByCustomerResponse");
				if (m_CurrentTransaction == transaction)
					m_CurrentTransaction = null;

				return GetResponseObject<List<AttachedDocumentModel>>(mtResponse);
			}
			catch (Exception ex)
			{
				if (m_CurrentTransaction == transaction)
					m_CurrentTransaction = null;
				throw ex;
			}
		}

        /// <summary>
        /// Loads by record ID through the MobileAttachedDocumentLoad pair and returns the model as
        /// mapped by the base class. The three-argument overload below uses a different pair and
        /// decodes the content itself.
        /// </summary>
        public static async Task<AttachedDocumentModel> Load(string szID)
        {
			CancelTransaction ();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("MobileAttachedDocumentLoadRequest");
            xmlRequest.Add(new XElement("ID", szID));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "MobileAttachedDocumentLoadResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<AttachedDocumentModel>(mtResponse);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        public static async Task Add(AttachedDocumentModel model)
        {
			CancelTransaction ();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            string sRequest = RequestWithParameters<AttachedDocumentModel>("MobileAttachedDocumentAddRequest", model);
            try
            {
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileAttachedDocumentAddResponse");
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

        public static async Task Modify(AttachedDocumentModel model)
        {
			CancelTransaction ();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            string sRequest = RequestWithParameters<AttachedDocumentModel>("MobileAttachedDocumentModifyRequest", model);
            try
            {
                await m_CurrentTransaction.RunTransaction(sRequest, "MobileAttachedDocumentModifyResponse");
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
        /// Fetches the actual file content for an ID on behalf of a technician and user, and
        /// returns only the extension and the decoded bytes.
        /// </summary>
        public static async Task<AttachedDocumentModel> Load(string szID, string szTechID, string szUser)
        {
			CancelTransaction ();
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

			EncryptString renbedorString = new EncryptString();

			XElement xmlRequest = createEscmsg("AttachedDocumentRequest");
			xmlRequest.Add(new XElement("ID", szID));
			xmlRequest.Add(new XElement("TechID", szTechID));
			xmlRequest.Add(new XElement("User", szUser));
			string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

			try
			{
				MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "AttachedDocumentResponse");
				if (m_CurrentTransaction == transaction)
					m_CurrentTransaction = null;

				// Expects the document element to be the first child node of the response. A
				// non-element first node makes this cast throw, and an empty response leaves the
				// variable null, so the next line fails.
				XElement xelDoc = (XElement)mtResponse.Response.FirstNode;
                String szExtension = XElementToString(xelDoc.Element("Extension"));
                // Every dot is removed from the extension, so ".pdf" becomes "pdf".
                szExtension = szExtension.Replace(".", "");
				// The Document element carries Base64 text. Convert.FromBase64String throws
				// FormatException if that text is not valid Base64, and the catch below rethrows
				// it.
				Byte[] data = Convert.FromBase64String (XElementToString (xelDoc.Element ("Document")));

				// Only Extension and Document are filled in; all other model properties keep their
				// defaults.
				AttachedDocumentModel doc = new AttachedDocumentModel {
					Extension = szExtension, 
					Document = data
				};
				return doc;
			}
			catch (Exception ex)
			{
				if (m_CurrentTransaction == transaction)
					m_CurrentTransaction = null;
				throw ex;
			}
		}


        /// <summary>
        /// Lists the documents for a location narrowed by dispatch number, returning lightweight ID
        /// and name entries instead of full models.
        /// </summary>
        public static async Task<List<AttachedDocumentEntry>> List(string szCustNo, string szLocNo, string szDispatchNo)
        {
            CancelTransaction();
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xmlRequest = createEscmsg("AttachedDocumentsListRequest");
            xmlRequest.Add(new XElement("CustNo", szCustNo));
            xmlRequest.Add(new XElement("LocNo", szLocNo));
            xmlRequest.Add(new XElement("DispatchNo", szDispatchNo));
            string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse mtResponse = await m_CurrentTransaction.RunTransaction(m_sRequest, "AttachedDocumentsListResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                List<AttachedDocumentEntry> entries = new List<AttachedDocumentEntry>();
                // Descendants finds AttachedDocument elements at any depth under the response. If
                // there are none, the result is an empty list rather than null.
                foreach (XElement mDoc in mtResponse.Response.Descendants("AttachedDocument"))
                {
					// ID and Name are read per element; any other children of AttachedDocument are
					// ignored.
					entries.Add(new AttachedDocumentEntry
					{
						ID = clsXML.XElementToString (mDoc.Element("ID")),
						Name = clsXML.XElementToString (mDoc.Element("Name"))
					});
                }

                return entries;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        // Attach an image
		public static async Task AddImage(string szUser, string szDispatchNo, string szImageName, string szImage)
		{
			CancelTransaction();
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

			EncryptString renbedorString = new EncryptString();

			// Order of children is DispatchNo, ImageName, Image, User; XElement.Add appends in
			// call order.
			XElement xmlRequest = createEscmsg("AttachImageRequest");
			xmlRequest.Add(new XElement("DispatchNo", szDispatchNo));
            xmlRequest.Add(new XElement("ImageName", szImageName));
            xmlRequest.Add(new XElement("Image", szImage));
			xmlRequest.Add(new XElement("User", szUser));
			string m_sRequest = xmlRequest.ToString(SaveOptions.DisableFormatting);

			try
			{
				// The reply is awaited only to confirm the call finished; its content is not read.
				await m_CurrentTransaction.RunTransaction(m_sRequest, "AttachImageResponse");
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
