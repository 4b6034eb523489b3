/*
 * Sends invoice requests to the middle tier as XML and turns the replies into models: labor hours,
 * a previewable document, an assigned invoice number, an email request, invoice details and a
 * batch lookup of scanned sale entries. Every method follows one sequence. It cancels the invoice
 * request still in flight, creates a transaction and records it in the shared static slot, builds
 * the request with createEscmsg and serializes it unformatted, then awaits RunTransaction with the
 * expected response name. The slot is cleared afterwards, on success or failure, only when it
 * still holds this call's transaction.
 */
using NorlaVo.Communication;
using SolveTia;
using SolveTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NorlaVo.RestControllers
{
    public class InvoiceController : RestBaseController
    {
        /// <summary>
        /// Holds the invoice request in flight for every caller of this class. It is separate from
        /// the other controllers' slots, so starting an invoice request never cancels a login,
        /// message or quote request.
        /// </summary>
        private static ITransaction m_CurrentTransaction = null;

        /// <summary>
        /// Lets a caller cancel the running invoice request without holding a reference to it;
        /// after a request completes, the slot passed here is null.
        /// </summary>
        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        //Get Labor Hours
        public async static Task<InvoiceInfoResultModel> GetInfo(string szDispatch, DateTime dtCompletedDateTime, bool bGetInvoiceNum)
        {
            // The previous request is handed to CancelTransaction before the slot is overwritten;
            // once it is overwritten, this class can no longer reach that request.
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("MobileInvoiceInfoRequest");
            MOBREQ.Add(new XElement("Dispatch", szDispatch));
            // ToString() writes the date in the current culture's format and bool.ToString()
            // writes True or False, whereas the doubles sent by other methods go straight to
            // XElement, which formats them culture-invariantly, e.g. 12.5 stays 12.5.
            MOBREQ.Add(new XElement("CompleteDateTime", dtCompletedDateTime.ToString()));
            MOBREQ.Add(new XElement("GetInvoiceNum", bGetInvoiceNum.ToString()));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileInvoiceInfoResponse");

                // Clear only if the slot still holds this call's transaction: if another invoice
                // call started while this one awaited, the slot points at that newer request, and
                // clearing it would leave that request unreachable by CancelTransaction().
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                InvoiceInfoResultModel result = new InvoiceInfoResultModel() { 
                    TotalLaborHours = XElementToDecimal(rsp.Response.Element("TotalLaborHours")),
                    TotalOvertimeHours = XElementToDecimal(rsp.Response.Element("TotalOTHours"))
                };

                return result;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }


        //Preview
        public async static Task<AttachedDocumentModel> View(string szDispatchNo, string szInvoiceNo, string szTech, double dblSalesTotal, double dblSalesTotalTax)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction thisTransaction = m_CurrentTransaction = TransactionInstance();
            XElement MOBREQ = createEscmsg("MobileViewInvoiceRequest");
            MOBREQ.Add(new XElement("DispatchNo", szDispatchNo));
            MOBREQ.Add(new XElement("InvoiceNo", szInvoiceNo));
            MOBREQ.Add(new XElement("Tech", szTech));
            MOBREQ.Add(new XElement("SalesTotal", dblSalesTotal));
            MOBREQ.Add(new XElement("SalesTotalTax", dblSalesTotalTax));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileViewInvoiceResponse");

                if (m_CurrentTransaction == thisTransaction)
                    m_CurrentTransaction = null;
                // The document data sits under the first child of Response, not directly under
                // Response; the cast throws if that first node is not an element, and the catch
                // passes the exception on.
                XElement nod = (XElement)rsp.Response.FirstNode;
                string szExtension = XElementToString(nod.Element("Extension"));
                // Every dot is removed, so ".pdf" becomes "pdf".
                szExtension = szExtension.Replace(".", "");
                // Document carries Base64 text; Convert.FromBase64String throws FormatException on
                // malformed text, which reaches the caller through the catch.
                byte[] abyDocument = Convert.FromBase64String(XElementToString(nod.Element("Document")));


                AttachedDocumentModel attachedDocument = new AttachedDocumentModel()
                {
                    Document = abyDocument,
                    Extension = szExtension,
                };

                return attachedDocument;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == thisTransaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        //AssignNumber dispatch
        public async static Task<string> AssignNumber(string szDispatchNo)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("AssignInvoiceNumberRequest");
            MOBREQ.Add(new XElement("DispatchNo", szDispatchNo));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "AssignInvoiceNumberResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                // The text of the reply's Invoice element is returned as the assigned number.
                return XElementToString(rsp.Response.Element("Invoice"));
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Asks the middle tier to email the invoice. The reply is awaited but never read, so
        /// finishing without an exception is the only sign of success; note the expected response
        /// name EmailMobileInvoiceRequestResponse.
        /// </summary>
        public async static Task Email(string szDispatchNo, string szInvoiceNo, string szTech, double dblSalesTotal, double dblSalesTotalTax, string szEmail, string szSubject, string szBody)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("EmailMobileInvoiceRequest");
            MOBREQ.Add(new XElement("DispatchNo", szDispatchNo));
            MOBREQ.Add(new XElement("InvoiceNo", szInvoiceNo));
            MOBREQ.Add(new XElement("Tech", szTech));
            MOBREQ.Add(new XElement("SalesTotal", dblSalesTotal));
            MOBREQ.Add(new XElement("SalesTotalTax", dblSalesTotalTax));
            MOBREQ.Add(new XElement("Email", szEmail));
            MOBREQ.Add(new XElement("Subject", szSubject));
            MOBREQ.Add(new XElement("Body", szBody));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "EmailMobileInvoiceRequestResponse");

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
        /// Fetches invoice details for a logon name and leaves the conversion into MobileInvoice to
        /// GetResponseObject.
        /// </summary>
        public async static Task<MobileInvoice> Load(string szInvoiceNo, string szLogonName)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("MobileInvoiceDetailsRequest");
            MOBREQ.Add(new XElement("InvoiceNo", szInvoiceNo));
            MOBREQ.Add(new XElement("LogonName", szLogonName));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileInvoiceDetailsResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                return GetResponseObject<MobileInvoice>(rsp);

            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Sends the customer, location and the whole scanned list in one request and returns the
        /// list built from the reply; the passed list is not updated here.
        /// </summary>
        public async static Task<List<SaleEntry>> BatchProcessScanned(string szCustomer, string szLocation, List<SaleEntry> SaleEntries)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("MobileBatchInventorySearchRequest");
            MOBREQ.Add(new XElement("Customer", szCustomer));
            MOBREQ.Add(new XElement("Location", szLocation));

            XDocument doc = new XDocument();
            // The writer must be disposed before doc.Root is read, because disposing flushes the
            // serialized list into the XDocument; until then, Root may be missing or incomplete.
            using (XmlWriter writer = doc.CreateWriter())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<SaleEntry>));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // xmlns:xsi and xmlns:xsd declarations to the list's root element.
                ns.Add("", "");
                xmlSerializer.Serialize(writer, SaleEntries.ToList<SaleEntry>(), ns);
            }
            MOBREQ.Add(doc.Root);

            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileBatchInventorySearchResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<List<SaleEntry>>(rsp);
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
