/*
 * Handles quotes with the middle tier: preparing a new quote with server-supplied numbers, rates
 * and tax settings, adding or updating a full quote, fetching a previewable document, emailing a
 * quote and loading its details. Each method cancels the quote request still in flight and records
 * its own transaction in this class's static slot. It then sends an unformatted XML request built
 * with createEscmsg and awaits the named response. After the await, on success or failure, the
 * slot is cleared only when it still holds this call's transaction.
 */
using NorlaVo.Communication;
using SolveTia;
using SolveTia.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NorlaVo.RestControllers
{
    public class QuoteController : RestBaseController
    {
        /// <summary>
        /// Quote request in flight. Because there is one slot for this class, a new quote call
        /// cancels an older quote call but not an invoice or login call.
        /// </summary>
        private static ITransaction m_CurrentTransaction = null;

        /// <summary>
        /// Cancels whatever quote request is in flight; after a completed request the slot is null.
        /// </summary>
        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        /// <summary>
        /// pre add quote request from device.  goes to return pre add quote response
        /// </summary>
        public async static Task<MobileQuote> PreAddQuote(MobileQuote baseOn)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("MobilePreAddQuoteRequest");
            MOBREQ.Add(new XElement("CustNo", baseOn.CustNo));
            MOBREQ.Add(new XElement("LocNo", baseOn.LocNo));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try // pass, create and return model
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobilePreAddQuoteResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                XElement mtr = rsp.Response;


                // result starts as baseOn, so every field not set below, such as CustNo and LocNo,
                // keeps the value the caller sent.
                MobileQuote result = baseOn;
                result.Invoice = XElementToString(mtr.Element("Invoice"));
                result.MWOrder = XElementToString(mtr.Element("MWOrder"));
                // Promised date and time default to the current local time, formatted with the
                // current culture's short patterns.
                result.PromDate = DateTime.Now.ToShortDateString();
                result.PromTime = DateTime.Now.ToShortTimeString();
                // The salesman name comes from the user name stored at login, passed through
                // ProperCase.
                result.SalesmanName = ProperCase(Credentials.UserName);
                // These five elements are optional; when one is absent, the field keeps whatever
                // baseOn already held.
                if (mtr.Element("LaborRate") != null)
                {
                    result.LaborRate = XElementToDouble(mtr.Element("LaborRate"));
                }
                if (mtr.Element("HelperRate") != null)
                {
                    result.HelperRate = XElementToDouble(mtr.Element("HelperRate"));
                }
                if (mtr.Element("PriceCode") != null)
                {
                    result.PriceCode = XElementToString(mtr.Element("PriceCode"));
                }
                if (mtr.Element("Piggy") != null)
                {
                    result.Piggy = XElementToBoolean(mtr.Element("Piggy"));
                }
                if (mtr.Element("GSTPSTTax") != null)
                {
                    result.GSTPSTTax = XElementToBoolean(mtr.Element("GSTPSTTax"));
                }


                // An empty or missing price code, whether it came from baseOn or the reply, falls
                // back to A.
                if (String.IsNullOrEmpty(result.PriceCode))
                {
                    result.PriceCode = "A";
                }
                // Exactly six tax entries are appended, built from numbered elements; for i = 2
                // the loop reads TaxRate2, TaxLab2, TaxMat2, TaxOther2 and TaxServAgr2. These are
                // read without a presence check, so a missing element yields whatever the
                // XElementTo helpers return for it. Entries already in Taxes stay ahead of the new
                // ones.
                for (int i = 1; i <= 6; i++)
                {
                    double tr = XElementToDouble(mtr.Element("TaxRate" + i.ToString()));
                    bool Lab = XElementToBoolean(mtr.Element("TaxLab" + i.ToString()));
                    bool Mat = XElementToBoolean(mtr.Element("TaxMat" + i.ToString()));
                    bool Oth = XElementToBoolean(mtr.Element("TaxOther" + i.ToString()));
                    bool SA = XElementToBoolean(mtr.Element("TaxServAgr" + i.ToString()));
                    result.Taxes.Add(new TaxEntry
                    {
                        Rate = tr,
                        Labor = Lab,
                        Material = Mat,
                        Other = Oth,
                        Agreement = SA,
                    });
                }

                return result;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        #region Add

        /// <summary>
        /// Serializes the whole quote with XmlSerializer and sends it after the technician number;
        /// the reply supplies the invoice number and an optional notification.
        /// </summary>
        public async static Task<QuoteAddModifyResponseModel> Add(string szTechNo, MobileQuote Model)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XDocument doc = new XDocument();
            // The writer has to be disposed before doc.Root is read, since disposing flushes the
            // serialized quote into the XDocument.
            using (XmlWriter writer = doc.CreateWriter())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MobileQuote));
                xmlSerializer.Serialize(writer, Model, GetXmlSerializerNamespaces());
            }

            XElement MOBREQ = createEscmsg("MobileAddQuoteRequest");
            MOBREQ.Add(new XElement("Tech", szTechNo));
            MOBREQ.Add(doc.Root);
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileAddQuoteResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                QuoteAddModifyResponseModel result = new QuoteAddModifyResponseModel();
                // Invoice is read from a direct child of Response, while Notification is searched
                // for anywhere beneath Response and only the first match's text is kept. If there
                // is no match, Notification keeps its default.
                result.Invoice = clsXML.XElementToString(rsp.Response.Element("Invoice"));
                if (rsp.Response.Descendants("Notification").Count() > 0)
                {
                    result.Notification = rsp.Response.Descendants("Notification").First().Value;
                }
                return result;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }
        #endregion

        #region Modify

        /// <summary>
        /// Same exchange as Add, differing only in the request and response names.
        /// </summary>
        public async static Task<QuoteAddModifyResponseModel> Modify(string szTechNo, MobileQuote Model)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XDocument doc = new XDocument();
            using (XmlWriter writer = doc.CreateWriter())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MobileQuote));
                xmlSerializer.Serialize(writer, Model, GetXmlSerializerNamespaces());
            }

            XElement MOBREQ = createEscmsg("MobileUpdateQuoteRequest");
            MOBREQ.Add(new XElement("Tech", szTechNo));
            MOBREQ.Add(doc.Root);
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileUpdateQuoteResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                QuoteAddModifyResponseModel result = new QuoteAddModifyResponseModel();
                result.Invoice = clsXML.XElementToString(rsp.Response.Element("Invoice"));
                if (rsp.Response.Descendants("Notification").Count() > 0)
                {
                    result.Notification = rsp.Response.Descendants("Notification").First().Value;
                }
                return result;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }

        #endregion

        //Preview
        public async static Task<AttachedDocumentModel> View(string szQuoteNo, string szCustNo, string szLocNo, string szTech)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("MobileViewQuoteRequest");
            // The quote number goes out under InvoiceNo, and customer and location under Customer
            // and Location, unlike the CustNo and LocNo names that Email uses. Each name must
            // match what the middle tier expects for this request.
            MOBREQ.Add(new XElement("InvoiceNo", szQuoteNo));
            MOBREQ.Add(new XElement("Tech", szTech));
            MOBREQ.Add(new XElement("Customer", szCustNo));
            MOBREQ.Add(new XElement("Location", szLocNo));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);
            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileViewQuoteResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                // The document sits under the first child of Response, and the cast throws if that
                // node is not an element. Dots are then stripped from the extension, so ".pdf"
                // becomes "pdf", and the Document text is decoded from Base64, which throws
                // FormatException when malformed.
                XElement nod = (XElement)rsp.Response.FirstNode;
                string szExtension = XElementToString(nod.Element("Extension"));
                szExtension = szExtension.Replace(".", "");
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
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }


        /// <summary>
        /// Asks the middle tier to email the quote; the reply is awaited but not read, so finishing
        /// without an exception is the only sign of success.
        /// </summary>
        public async static Task Email(string szCustNo, string szLocNo, string szInvoiceNo, string szTech, string szEmail, string szSubject, string szBody)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("EmailMobileQuoteRequest");
            MOBREQ.Add(new XElement("CustNo", szCustNo));
            MOBREQ.Add(new XElement("LocNo", szLocNo));
            MOBREQ.Add(new XElement("InvoiceNo", szInvoiceNo));
            MOBREQ.Add(new XElement("Tech", szTech));
            MOBREQ.Add(new XElement("Email", szEmail));
            MOBREQ.Add(new XElement("Subject", szSubject));
            MOBREQ.Add(new XElement("Body", szBody));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "EmailMobileQuoteRequestResponse");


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
        /// Fetches a quote's details for the given logon name and leaves the conversion into
        /// MobileQuote to GetResponseObject.
        /// </summary>
        public async static Task<MobileQuote> Load(string szQuoteNo, string szLogonName)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;
            XElement MOBREQ = createEscmsg("MobileQuoteDetailsRequest");
            MOBREQ.Add(new XElement("QuoteNo", szQuoteNo));
            MOBREQ.Add(new XElement("LogonName", szLogonName));
            string request = MOBREQ.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse rsp = await m_CurrentTransaction.RunTransaction(request, "MobileQuoteDetailsResponse");
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<MobileQuote>(rsp);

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
