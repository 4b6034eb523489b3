/*
 * Builds and unpacks the XML text messages exchanged with a middle-tier server. Each request
 * builder starts from createEscmsg, which yields an escmsg element with an action attribute and an
 * optional empty compress marker. It then appends child elements for its parameters and returns
 * the fragment as one unformatted line. StandardMessageWrap places such a body, or a bare action,
 * inside an envelope element whose attributes carry credential, routing IDs, client type and
 * ticket, and prefixes the fixed XML declaration. SplitMessageFromBuffer works the other way on a
 * receive buffer: it cuts off one declaration-prefixed envelope per call and leaves the rest in
 * the buffer for later calls.
 */
using System;
using System.Xml.Linq;

namespace SolveTia
{
    public class modMiddleTierServer
    {
        public static string g_szModMiddleTierServerError = "";
        /// <summary>
        /// StandardMessageWrap prepends this text verbatim to every envelope, because
        /// XElement.ToString emits no declaration. SplitMessageFromBuffer compares the start of the
        /// trimmed buffer against this exact text with ordinal comparison, so a declaration that
        /// differs in quoting, spacing or case is not recognized.
        /// </summary>
        public const string XML_HEADER = @"<?xml version=""1.0"" encoding=""UTF-8""?>";

        /// <summary>
        /// The values are explicit because StandardMessageWrap sends them as decimal integers in
        /// the ClientType attribute; for example, ESCAndroidMobile goes out as "11". Renumbering a
        /// member changes what is sent. Numbers 13 to 98 are unassigned.
        /// </summary>
        public enum MiddleTierClientType
        {
            ESCConnectionsServer = 0,
            ESCSBSSConnectionServer = 1,
            ESCFrontOfficeAccountManager = 2,
            ESCFrontOfficeTech = 3,
            ESCPocketPCMobile = 4,
            ESCPCMobile = 5,
            ESCSmartPhone = 6,
            ESCWebMobile = 7,
            ESCSupportPortal = 8,
            MellelorCRM = 9,
            ESCWinPhone7Mobile = 10,
            ESCAndroidMobile = 11,
            ESCiPhoneMobile = 12,
            MiddleTierServer = 99,
            CustomApplication = 100,
        }

        /// <summary>
        /// Returns the first four characters of a new GUID's default hyphenated string, which are
        /// four lowercase hex digits, such as "3fa8" from "3fa85f64-...". That gives 65,536
        /// possible tickets, so two calls can return the same value.
        /// </summary>
        public static string GenerateMessageTicket()
        {
            Guid guid = Guid.NewGuid();
            return guid.ToString().Substring(0, 4);
        }

        /// <summary>
        /// Builds the complete wire text for one message. Every attribute value must be non-null,
        /// because XAttribute throws ArgumentNullException on null; empty strings are accepted. The
        /// envelope always receives a child element, so its serialization ends in the closing tag
        /// "&lt;/envelope&gt;" that SplitMessageFromBuffer searches for.
        /// </summary>
        public static string StandardMessageWrap(string s, string szCredential, string szToServerID, string szToClientID, string szFromClientID, string szAction, MiddleTierClientType eClientType, bool bCompress, string szTicket, Boolean bAutoConnect = false, string szConnectionContext = "")
        {
            XElement XRoot = new XElement("envelope");
            XRoot.Add(new XAttribute("Credential", szCredential));
            XRoot.Add(new XAttribute("ToServerID", szToServerID));
            XRoot.Add(new XAttribute("ToClientID", szToClientID));
            XRoot.Add(new XAttribute("FromClientID", szFromClientID));
            // Convert.ToInt32 yields the enum's underlying number, so the attribute holds, for
            // example, "99" for MiddleTierServer rather than the member name.
            XRoot.Add(new XAttribute("ClientType", Convert.ToInt32(eClientType).ToString()));
            XRoot.Add(new XAttribute("Ticket", szTicket));
            // The AutoConnect attribute is present only when requested; false is conveyed by its
            // absence, not by a "False" value.
            if (bAutoConnect)
                XRoot.Add(new XAttribute("AutoConnect", "True"));
            // The context text is compressed by modZip.CompressString and Base64-encoded so that
            // it fits inside an attribute value; a null or empty context adds no attribute.
            if (!String.IsNullOrEmpty(szConnectionContext))
                XRoot.Add(new XAttribute("ConnectionContext", Convert.ToBase64String(modZip.CompressString(szConnectionContext))));

            // A non-empty action takes precedence: the envelope gets an empty escmsg element with
            // that action, plus the compress marker when bCompress is set, and s is ignored
            // entirely.
            if (!String.IsNullOrEmpty(szAction))
                XRoot.Add(createEscmsg(szAction, bCompress));
            else
            {
                // Without an action, s is the body. When compressed, it travels as Base64 text
                // inside a compressed element, so in that branch it need not be well-formed XML.
                if (bCompress)
                {
                    XElement XCompressed = new XElement("compressed");
                    XCompressed.Value = Convert.ToBase64String(modZip.CompressString(s));
                    XRoot.Add(XCompressed);
                }
                else
                {
                    // Uncompressed bodies are parsed, so s must be well-formed XML with one root
                    // element, such as a fragment returned by the request builders below.
                    // Otherwise XElement.Parse throws XmlException, and an empty s fails the same
                    // way.
                    XRoot.Add(XElement.Parse(s));
                }
            }
            // DisableFormatting adds no indentation or line breaks, so the result is the
            // declaration followed by the envelope markup on one line.
            return XML_HEADER + XRoot.ToString(SaveOptions.DisableFormatting);
        }

        // This splits the szBuffer string into the first complete message, and keeps
        // any message fragments for reconstruction of the remaining piece when it comes.
        public static string SplitMessageFromBuffer(ref string szBuffer)
        {
            // An empty or whitespace-only buffer returns "" and is left as it is; a null buffer
            // throws NullReferenceException at Trim.
            if (szBuffer.Trim() == "")
                return "";

            // Adding 1 turns a missing tag (IndexOf returns -1) into 0, so iEndPosition > 0 means
            // the tag was found. For a tag starting at index p, the variable holds p + 1.
            int iEndPosition = szBuffer.IndexOf("</envelope>") + 1;
            // Both a leading declaration (checked after trimming) and a closing tag are required.
            // If either is missing, nothing is extracted and the buffer stays unchanged until more
            // data is appended. The search takes the first "</envelope>" anywhere in the buffer.
            if (szBuffer.Trim().StartsWith(XML_HEADER, StringComparison.Ordinal) && (iEndPosition > 0))
            {
                // The length p + 1 + 10 = p + 11 covers the 11-character closing tag. For example,
                // with the tag at p = 60, characters 0 to 70 are returned, including any
                // whitespace before the declaration.
                string szTemp = szBuffer.Substring(0, iEndPosition + 10);
                try
                {
                    // Start index p + 11 is the first character after the closing tag. When the
                    // tag ends the buffer, this index equals the length and yields "". Otherwise
                    // the fragment of the next message stays in szBuffer, untrimmed, for the next
                    // call.
                    szBuffer = szBuffer.Substring(iEndPosition + 11 - 1);     // start on blank characters after the closed envelope tag
                }
                catch (Exception)
                {
                    szBuffer = "";
                }
                return szTemp;
            }

            return "";
        }

        /// <summary>
        /// Three client types count as web clients: ESCFrontOfficeAccountManager (2),
        /// ESCFrontOfficeTech (3) and ESCWebMobile (7). Any other value, such as ESCPCMobile (5) or
        /// ESCWinPhone7Mobile (10), returns false.
        /// </summary>
        public static bool IsWebClient(MiddleTierClientType eType)
        {
            if (eType == MiddleTierClientType.ESCFrontOfficeAccountManager
                || eType == MiddleTierClientType.ESCFrontOfficeTech
                || eType == MiddleTierClientType.ESCWebMobile)
                return true;

            return false;
        }

        /// <summary>
        /// The email address and password pass through EncryptString.Encrypt before becoming
        /// element text, while Include is written as given. A null Include produces an empty
        /// element rather than an exception, because XElement ignores null content.
        /// </summary>
        public static string LoginByEmailMessage(string szEmailAddress, string szPassword, string szInclude, bool bCompress)
        {
            EncryptString escEncrypt = new EncryptString();
            XElement rt = createEscmsg("LoginByEmail", bCompress);
            rt.Add(new XElement("EMail", escEncrypt.Encrypt(szEmailAddress)));
            rt.Add(new XElement("Password", escEncrypt.Encrypt(szPassword)));
            rt.Add(new XElement("Include", szInclude));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The Obsolete attribute makes callers get a compiler warning. The message puts the email
        /// address into a User element under the action LoginUser.
        /// </summary>
        [Obsolete]
        public static string LoginUserMessage(string szEmailAddress, string szPassword, bool bCompress)
        {
            EncryptString escEncrypt = new EncryptString();
            XElement rt = createEscmsg("LoginUser", bCompress);
            rt.Add(new XElement("User", escEncrypt.Encrypt(szEmailAddress)));
            rt.Add(new XElement("Password", escEncrypt.Encrypt(szPassword)));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Has the same shape as LoginUserMessage: the email address goes in User and both values
        /// pass through Encrypt. Only the action name differs, and this method carries no Obsolete
        /// attribute.
        /// </summary>
        public static string MobileLoginRequest(string szEmailAddress, string szPassword, bool bCompress)
        {
            EncryptString escEncrypt = new EncryptString();
            XElement rt = createEscmsg("MobileLoginRequest", bCompress);
            rt.Add(new XElement("User", escEncrypt.Encrypt(szEmailAddress)));
            rt.Add(new XElement("Password", escEncrypt.Encrypt(szPassword)));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Carries no data beyond the action and the optional compress marker.
        /// </summary>
        public static string MobileSettingsRequest(bool bCompress)
        {
            XElement rt = createEscmsg("MobileSettingsRequest", bCompress);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Only CardNumber passes through Encrypt. Amount and ExpireDate use culture-sensitive
        /// ToString, so 12.5 is written "12,5" under a culture with a comma decimal separator, and
        /// the date layout also follows the current culture.
        /// </summary>
        public static string AuthorizeCreditCardMessage(double dblAmount, string szCardNumber, DateTime dtExpireDate, string szNameOnCard, string szTrack2Data, bool bCompress)
        {
            EncryptString escEncrypt = new EncryptString();
            XElement rt = createEscmsg("AuthorizeCreditCardReq", bCompress);
            rt.Add(new XElement("Amount", dblAmount.ToString()));
            rt.Add(new XElement("CardNumber", escEncrypt.Encrypt(szCardNumber)));
            rt.Add(new XElement("ExpireDate", dtExpireDate.ToString()));
            rt.Add(new XElement("NameOnCard", szNameOnCard));
            rt.Add(new XElement("Track2Data", szTrack2Data));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The technician ID is sent in an element named Tech, as given.
        /// </summary>
        public static string MobileDispatchListRequest(string szTechID, bool bCompress)
        {
            XElement rt = createEscmsg("MobileDispatchListRequest", bCompress);
            rt.Add(new XElement("Tech", szTechID));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Readonly is added as a bool object, which LINQ to XML writes as lowercase "true" or
        /// "false". Builders that call bool.ToString() send "True" or "False" instead, so the
        /// receiver sees both spellings. MaxNotesLength is the integer in decimal; for example, 200
        /// becomes "200".
        /// </summary>
        public static string MobileDispatchRequest(string szDispatch, string szCounter, string szTechNo, int iMaxNotesLength, bool bCompress, bool keepReadonly = false)
        {
            XElement rt = createEscmsg("MobileDispatchRequest", bCompress);
            rt.Add(new XElement("Dispatch", szDispatch));
            rt.Add(new XElement("Counter", szCounter));
            rt.Add(new XElement("Tech", szTechNo));
            rt.Add(new XElement("MaxNotesLength", iMaxNotesLength.ToString()));
            rt.Add(new XElement("Readonly", keepReadonly));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The Obsolete attribute makes callers get a compiler warning. SetMobileFlag is sent as
        /// "True" or "False" from bool.ToString().
        /// </summary>
        [Obsolete]
        public static string DispatchListReqMessage(string szTechID, bool bSetMobileFlag, bool bCompress)
        {
            XElement rt = createEscmsg("DispatchListReq", bCompress);
            rt.Add(new XElement("Tech", szTechID));
            rt.Add(new XElement("SetMobileFlag", bSetMobileFlag.ToString()));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The elements appear in the order Dispatch, Tech, Notes, which is not the parameter
        /// order.
        /// </summary>
        public static string DispatchNotesUpdateReq(string szTech, string szDispatch, string szNotes, bool bCompress)
        {
            XElement rt = createEscmsg("DispatchNotesUpdateReq", bCompress);
            rt.Add(new XElement("Dispatch", szDispatch));
            rt.Add(new XElement("Tech", szTech));
            rt.Add(new XElement("Notes", szNotes));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The document ID, technician ID and user are sent as given in ID, TechID and User.
        /// </summary>
        public static string AttachedDocumentRequest(string szID, string szTechID, string szUser, bool bCompress)
        {
            XElement rt = createEscmsg("AttachedDocumentRequest", bCompress);
            rt.Add(new XElement("ID", szID));
            rt.Add(new XElement("TechID", szTechID));
            rt.Add(new XElement("User", szUser));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Inactive and GetInvoiceNum are sent as "True" or "False". The element order differs from
        /// the parameter order: Inactive comes before NumRecords, and Dispatch follows them.
        /// </summary>
        public static string InventoryListRequestMessage(string szType, string szPart, string szManufacturer, string szModel, string szCategory, string szSubcategory, string szDescription, int iNumRecords, bool bInactive, string szDispatch, bool bGetInvoiceNum, bool bCompress)
        {
            XElement rt = createEscmsg("InventoryListRequest", bCompress);
            rt.Add(new XElement("Type", szType));
            rt.Add(new XElement("PartNumber", szPart));
            rt.Add(new XElement("Manufacturer", szManufacturer));
            rt.Add(new XElement("Model", szModel));
            rt.Add(new XElement("Category", szCategory));
            rt.Add(new XElement("Subcategory", szSubcategory));
            rt.Add(new XElement("Description", szDescription));
            rt.Add(new XElement("Inactive", bInactive.ToString()));
            rt.Add(new XElement("NumRecords", iNumRecords.ToString()));
            rt.Add(new XElement("Dispatch", szDispatch));
            rt.Add(new XElement("GetInvoiceNum", bGetInvoiceNum.ToString()));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The search term goes into a single SearchTerm element as given.
        /// </summary>
        public static string MobileInventorySearchRequest(string szSearchTerm, bool bCompress)
        {
            XElement rt = createEscmsg("MobileInventorySearchRequest", bCompress);
            rt.Add(new XElement("SearchTerm", szSearchTerm));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The completed time is sent as CompleteDateTime using culture-dependent
        /// DateTime.ToString. This differs from GPSLocationPostback, whose Timestamp LINQ to XML
        /// formats in ISO 8601.
        /// </summary>
        public static string MobileInvoiceInfoRequest(string szDispatch, DateTime dtCompletedDateTime, bool bGetInvoiceNum, bool bCompress)
        {
            XElement rt = createEscmsg("MobileInvoiceInfoRequest", bCompress);
            rt.Add(new XElement("Dispatch", szDispatch));
            rt.Add(new XElement("CompleteDateTime", dtCompletedDateTime.ToString()));
            rt.Add(new XElement("GetInvoiceNum", bGetInvoiceNum.ToString()));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// MaxNumRecords is the decimal integer. Every filter field is written, even when it is
        /// empty.
        /// </summary>
        public static string CustomerSearchReq(string szFirstName, string szLastName, string szLocName, string szAddress, string szPhone, int iMaxNumRecords, bool bCompress)
        {
            XElement rt = createEscmsg("CustomerSearchReq", bCompress);
            rt.Add(new XElement("FirstName", szFirstName));
            rt.Add(new XElement("LastName", szLastName));
            rt.Add(new XElement("LocName", szLocName));
            rt.Add(new XElement("Address", szAddress));
            rt.Add(new XElement("Phone", szPhone));
            rt.Add(new XElement("MaxNumRecords", iMaxNumRecords.ToString()));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// PromDate is sent only when it is non-empty, so a null or "" date produces a message with
        /// TechNo alone.
        /// </summary>
        public static string MobileDispatchListByTechRequest(string szTechNo, string szPromDate, bool bCompress)
        {
            XElement rt = createEscmsg("MobileDispatchListByTechRequest", bCompress);
            rt.Add(new XElement("TechNo", szTechNo));
            if (!String.IsNullOrEmpty(szPromDate))
                rt.Add(new XElement("PromDate", szPromDate));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The dispatch number is sent as DispNo, not as Dispatch as in MobileDispatchRequest.
        /// </summary>
        public static string DispatchRecordByDispatchCounterRequest(string szDispatch,string szCounter, bool bCompress)
        {
            XElement rt = createEscmsg("DispatchRecordByDispatchCounterRequest", bCompress);
            rt.Add(new XElement("DispNo", szDispatch));
            rt.Add(new XElement("Counter", szCounter));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        public static string MobileDispatchCountByTechDateRequest(string szDate, bool bCompress)
        {
            XElement rt = createEscmsg("MobileDispatchCountByTechDateRequest", bCompress);
            rt.Add(new XElement("Date", szDate));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Two overloads share the action MobilePreAddQuoteRequest. This one sends no customer or
        /// location elements.
        /// </summary>
        public static string MobilePreAddQuoteRequest(bool bCompress)
        {
            XElement rt = createEscmsg("MobilePreAddQuoteRequest", bCompress);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// This overload adds CustNo and LocNo to the same action; null values become empty
        /// elements.
        /// </summary>
        public static string MobilePreAddQuoteRequest(string szCustNo, string szLocNo, bool bCompress)
        {
            XElement rt = createEscmsg("MobilePreAddQuoteRequest", bCompress);
            rt.Add(new XElement("CustNo", szCustNo));
            rt.Add(new XElement("LocNo", szLocNo));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The caller's quote element is appended after Tech as a child of escmsg, with its own
        /// name and children; a null quote adds nothing.
        /// </summary>
        public static string MobileAddQuoteRequest(string szTechNo, XElement quote, bool bCompress)
        {
            XElement rt = createEscmsg("MobileAddQuoteRequest", bCompress);
            rt.Add(new XElement("Tech", szTechNo));
            rt.Add(quote);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Same layout as MobileAddQuoteRequest; only the action differs.
        /// </summary>
        public static string MobileUpdateQuoteRequest(string szTechNo, XElement quote, bool bCompress)
        {
            XElement rt = createEscmsg("MobileUpdateQuoteRequest", bCompress);
            rt.Add(new XElement("Tech", szTechNo));
            rt.Add(quote);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Element names differ from parameter names. The dispatch goes in Name, the counter in
        /// Line, the notes in DNotes, the logon name in User, and the promised date and time in
        /// PDate and PTime. Duration is the integer in decimal.
        /// </summary>
        public static string DispatchUpdateReq(string szDispatch, string szCounter, string szOriginalTechID, string szNewTechID, string szOriginalStatus, string szNewStatus, int iDuration, string szNotes, string szLogonName, string szInvoice, string szPromDate, string szPromTime, bool bCompress)
        {
            XElement rt = createEscmsg("DispatchUpdateReq", bCompress);
            rt.Add(new XElement("Name", szDispatch));
            rt.Add(new XElement("Line", szCounter));
            rt.Add(new XElement("OrigTechID", szOriginalTechID));
            rt.Add(new XElement("TechID", szNewTechID));
            rt.Add(new XElement("OrigStatus", szOriginalStatus));
            rt.Add(new XElement("Status", szNewStatus));
            rt.Add(new XElement("Duration", iDuration.ToString()));
            rt.Add(new XElement("DNotes", szNotes));
            rt.Add(new XElement("User", szLogonName));
            rt.Add(new XElement("Invoice", szInvoice));
            rt.Add(new XElement("PDate", szPromDate));
            rt.Add(new XElement("PTime", szPromTime));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// NumRecords and MaxNotesLength come from int.ToString, which writes digits without
        /// grouping separators.
        /// </summary>
        public static string DispatchEquipmentReq(string szDispatch, int iNumRecords, int iMaxNotesLength, bool bCompress)
        {
            XElement rt = createEscmsg("DispatchEquipmentReq", bCompress);
            rt.Add(new XElement("Dispatch", szDispatch));
            rt.Add(new XElement("NumRecords", iNumRecords.ToString()));
            rt.Add(new XElement("MaxNotesLength", iMaxNotesLength.ToString()));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// BlockSize and LastReceivedPart are sent as given. The builder checks neither, so a zero
        /// or negative block size is written unchanged.
        /// </summary>
        public static string InventoryRequest(string szTech, string szUser, int iBlockSize, string szLastPart, bool bCompress)
        {
            XElement rt = createEscmsg("InventoryRequest", bCompress);
            rt.Add(new XElement("Tech", szTech));
            rt.Add(new XElement("User", szUser));
            rt.Add(new XElement("BlockSize", iBlockSize.ToString()));
            rt.Add(new XElement("LastReceivedPart", szLastPart));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// listSaleEntries is attached whole after Customer and Location; its element name and
        /// children are whatever the caller built.
        /// </summary>
        public static string MobileBatchInventorySearchRequest(string szCustomer, string szLocation, XElement listSaleEntries, bool bCompress)
        {
            XElement rt = createEscmsg("MobileBatchInventorySearchRequest", bCompress);
            rt.Add(new XElement("Customer", szCustomer));
            rt.Add(new XElement("Location", szLocation));
            rt.Add(listSaleEntries);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Carries only the FormsReq action and the optional marker.
        /// </summary>
        public static string FormsRequest(bool bCompress)
        {
            XElement rt = createEscmsg("FormsReq", bCompress);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The quote number is sent in an element named InvoiceNo, and Tech comes before Customer
        /// and Location.
        /// </summary>
        public static string MobileViewQuoteRequest(string szQuoteNo, string szCustNo, string szLocNo, string szTech, bool bCompress)
        {
            XElement rt = createEscmsg("MobileViewQuoteRequest", bCompress);
            rt.Add(new XElement("InvoiceNo", szQuoteNo));
            rt.Add(new XElement("Tech", szTech));
            rt.Add(new XElement("Customer", szCustNo));
            rt.Add(new XElement("Location", szLocNo));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// SalesTotal and SalesTotalTax are added as double objects, which LINQ to XML formats
        /// culture-invariantly with a period decimal. For example, 12.5 becomes "12.5" under any
        /// culture, unlike Amount in AuthorizeCreditCardMessage.
        /// </summary>
        public static string MobileViewInvoiceRequest(string szDispatchNo, string szInvoiceNo, string szTech, double dblSalesTotal, double dblSalesTotalTax, bool bCompress)
        {
            XElement rt = createEscmsg("MobileViewInvoiceRequest", bCompress);
            rt.Add(new XElement("DispatchNo", szDispatchNo));
            rt.Add(new XElement("InvoiceNo", szInvoiceNo));
            rt.Add(new XElement("Tech", szTech));
            rt.Add(new XElement("SalesTotal", dblSalesTotal));
            rt.Add(new XElement("SalesTotalTax", dblSalesTotalTax));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Date is omitted when d equals DateTime.MinValue, which is default(DateTime); otherwise
        /// it uses culture-dependent ToString. The optional tech, received-by and PO values default
        /// to "" and are still written as elements.
        /// </summary>
        public static string CreateDispatchReqMessage(string szCustNo, string szLocNo, string szCalledInBy, string szNotes, DateTime d, bool bCompress, string szTech = "", string szReceivedBy = "", string szPONum = "")
        {
            XElement eRoot = createEscmsg("CreateDispatchReq", bCompress);
            eRoot.Add(new XElement("CustNo", szCustNo));
            eRoot.Add(new XElement("LocNo", szLocNo));
            eRoot.Add(new XElement("CalledInBy", szCalledInBy));
            eRoot.Add(new XElement("Notes", szNotes));
            eRoot.Add(new XElement("ReceivedBy", szReceivedBy));
            eRoot.Add(new XElement("PONum", szPONum));
            eRoot.Add(new XElement("Tech", szTech));
            if (d != DateTime.MinValue)
                eRoot.Add(new XElement("Date", d.ToString()));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Sends the same action and leading fields as CreateDispatchReqMessage, in the same order
        /// and with the same MinValue rule for Date. It then appends the name, address and phone
        /// fields.
        /// </summary>
        public static string CreateDispatchReqMessage2(string szCustNo, string szLocNo, string szCalledInBy, string szNotes, DateTime d, string szTech, string szReceivedBy,
            string szFirstName, string szLastName, string szAddress1, string szAddress2, string szCity, string szState, string szZip, string szPhone, bool bCompress, string szPONumber = "")
        {
            XElement eRoot = createEscmsg("CreateDispatchReq", bCompress);
            eRoot.Add(new XElement("CustNo", szCustNo));
            eRoot.Add(new XElement("LocNo", szLocNo));
            eRoot.Add(new XElement("CalledInBy", szCalledInBy));
            eRoot.Add(new XElement("Notes", szNotes));
            eRoot.Add(new XElement("ReceivedBy", szReceivedBy));
            eRoot.Add(new XElement("PONum", szPONumber));
            eRoot.Add(new XElement("Tech", szTech));
            if (d != DateTime.MinValue)
                eRoot.Add(new XElement("Date", d.ToString()));
            eRoot.Add(new XElement("FirstName", szFirstName));
            eRoot.Add(new XElement("LastName", szLastName));
            eRoot.Add(new XElement("Address1", szAddress1));
            eRoot.Add(new XElement("Address2", szAddress2));
            eRoot.Add(new XElement("City", szCity));
            eRoot.Add(new XElement("State", szState));
            eRoot.Add(new XElement("Zip", szZip));
            eRoot.Add(new XElement("Phone", szPhone));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The customer fields follow Tech in parameter order; the builder validates none of them.
        /// </summary>
        public static string CreateCustomerRequest(string szTech, string szFirstName, string szLastName, string szAddress1, string szAddress2, string szCity, string szState, string szZip, string szPhone, bool bCompress)
        {
            XElement eRoot = createEscmsg("CreateCustomerRequest", bCompress);
            eRoot.Add(new XElement("Tech", szTech));
            eRoot.Add(new XElement("FirstName", szFirstName));
            eRoot.Add(new XElement("LastName", szLastName));
            eRoot.Add(new XElement("Address1", szAddress1));
            eRoot.Add(new XElement("Address2", szAddress2));
            eRoot.Add(new XElement("City", szCity));
            eRoot.Add(new XElement("State", szState));
            eRoot.Add(new XElement("Zip", szZip));
            eRoot.Add(new XElement("Phone", szPhone));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The action sent is EquipmentListReq, with CustNo, LocNo and Dispatch as given.
        /// </summary>
        public static string EquipmentListRequest(string szCustNo, string szLocNo, string szDispatch, bool bCompress)
        {
            XElement eRoot = createEscmsg("EquipmentListReq", bCompress);
            eRoot.Add(new XElement("CustNo", szCustNo));
            eRoot.Add(new XElement("LocNo", szLocNo));
            eRoot.Add(new XElement("Dispatch", szDispatch));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Priority is a string passed through as given; the builder does not check its value.
        /// </summary>
        public static string SendTextMessageReq(string szPriority, string szSubject, string szBody, string szUser, string szTechID, bool bCompress)
        {
            XElement eRoot = createEscmsg("SendTextMessageReq", bCompress);
            eRoot.Add(new XElement("Priority", szPriority));
            eRoot.Add(new XElement("Subject", szSubject));
            eRoot.Add(new XElement("Body", szBody));
            eRoot.Add(new XElement("User", szUser));
            eRoot.Add(new XElement("TechID", szTechID));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The action sent is AttachImageRequest, not the method's name. The image travels as the
        /// given string in element text, which LINQ to XML escapes on serialization where needed.
        /// </summary>
        public static string AttachImageReq(string szUser, string szDispatchNo, string szImageName, string szImage, bool bCompress)
        {
            XElement eRoot = createEscmsg("AttachImageRequest", bCompress);
            eRoot.Add(new XElement("User", szUser));
            eRoot.Add(new XElement("DispatchNo", szDispatchNo));
            eRoot.Add(new XElement("ImageName", szImageName));
            eRoot.Add(new XElement("Image", szImage));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The action sent is AttachedDocumentsListRequest, with CustNo, LocNo and DispatchNo as
        /// given.
        /// </summary>
        public static string AttachedDocumentsListRequest(string szCustNo, string szLocNo, string szDispatchNo, bool bCompress)
        {
            XElement eRoot = createEscmsg("AttachedDocumentsListRequest", bCompress);
            eRoot.Add(new XElement("CustNo", szCustNo));
            eRoot.Add(new XElement("LocNo", szLocNo));
            eRoot.Add(new XElement("DispatchNo", szDispatchNo));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Like FormsRequest, carries only the action and the optional marker.
        /// </summary>
        public static string AddEquipmentInfoRequest(bool bCompress)
        {
            XElement rt = createEscmsg("AddEquipmentInfoRequest", bCompress);
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The numeric and timestamp values are added as objects, so LINQ to XML writes them
        /// culture-invariantly. Doubles use a period decimal, and the DateTime is in ISO 8601 form
        /// with a zone designator when its Kind is Utc or Local.
        /// </summary>
        public static string GPSLocationPostback(string szTechID, double dblAltitude, int iCourse, double dblLatitude, double dblLongitude, double dblSpeed, DateTime dtTimestamp, string eGpsType, bool bCompress)
        {
            XElement eRoot = createEscmsg("GPSLocationPostback", bCompress);
            eRoot.Add(new XElement("TechID", szTechID));
            eRoot.Add(new XElement("Altitude", dblAltitude));
            eRoot.Add(new XElement("Course", iCourse));
            eRoot.Add(new XElement("Latitude", dblLatitude));
            eRoot.Add(new XElement("Longitude", dblLongitude));
            eRoot.Add(new XElement("Speed", dblSpeed));
            eRoot.Add(new XElement("Timestamp", dtTimestamp));
            eRoot.Add(new XElement("GPSType", eGpsType));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The dispatch number is sent as DispatchNo, as given.
        /// </summary>
        public static string AssignInvoiceNumberRequest(string szDispatchNo, bool bCompress)
        {
            XElement eRoot = createEscmsg("AssignInvoiceNumberRequest", bCompress);
            eRoot.Add(new XElement("DispatchNo", szDispatchNo));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Wraps a caller-built record-set batch element, unchanged, under the escmsg root.
        /// </summary>
        public static string RecordSetBatchRequest(XElement xRecordSetBatchXml, bool bCompress)
        {
            XElement eRoot = createEscmsg("RecordSetBatchRequest", bCompress);
            eRoot.Add(xRecordSetBatchXml);
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// BlockNo is added as an int object and written in decimal; for example, 2 becomes "2".
        /// </summary>
        public static string MobileHistoryListRequest(string szCustNo, string szLocNo, int iBlockNo, bool bCompress)
        {
            XElement eRoot = createEscmsg("MobileHistoryListRequest", bCompress);
            eRoot.Add(new XElement("CustNo", szCustNo));
            eRoot.Add(new XElement("LocNo", szLocNo));
            eRoot.Add(new XElement("BlockNo", iBlockNo));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        public static string MobileDispatchDetailsRequest(string szDispatchNo, bool bCompress)
        {
            XElement eRoot = createEscmsg("MobileDispatchDetailsRequest", bCompress);
            eRoot.Add(new XElement("DispatchNo", szDispatchNo));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The quote number and logon name are sent as QuoteNo and LogonName.
        /// </summary>
        public static string MobileQuoteDetailsRequest(string szQuoteNo, string szLogonName, bool bCompress)
        {
            XElement eRoot = createEscmsg("MobileQuoteDetailsRequest", bCompress);
            eRoot.Add(new XElement("QuoteNo", szQuoteNo));
            eRoot.Add(new XElement("LogonName", szLogonName));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The invoice number and logon name are sent as InvoiceNo and LogonName.
        /// </summary>
        public static string MobileInvoiceDetailsRequest(string szInvoiceNo, string szLogonName, bool bCompress)
        {
            XElement eRoot = createEscmsg("MobileInvoiceDetailsRequest", bCompress);
            eRoot.Add(new XElement("InvoiceNo", szInvoiceNo));
            eRoot.Add(new XElement("LogonName", szLogonName));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Keyed by InvoiceNo, with the same layout as MobileInvoiceDetailsRequest; only the action
        /// differs.
        /// </summary>
        public static string MobileHistoryDetailsRequest(string szInvoiceNo, string szLogonName, bool bCompress)
        {
            XElement eRoot = createEscmsg("MobileHistoryDetailsRequest", bCompress);
            eRoot.Add(new XElement("InvoiceNo", szInvoiceNo));
            eRoot.Add(new XElement("LogonName", szLogonName));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Adds the same fields as MobileViewInvoiceRequest, with the totals formatted
        /// culture-invariantly, followed by Email, Subject and Body text.
        /// </summary>
        public static string EmailMobileInvoiceRequest(string szDispatchNo, string szInvoiceNo, string szTech, double dblSalesTotal, double dblSalesTotalTax, string szEmail, string szSubject, string szBody, bool bCompress)
        {
            XElement rt = createEscmsg("EmailMobileInvoiceRequest", bCompress);
            rt.Add(new XElement("DispatchNo", szDispatchNo));
            rt.Add(new XElement("InvoiceNo", szInvoiceNo));
            rt.Add(new XElement("Tech", szTech));
            rt.Add(new XElement("SalesTotal", dblSalesTotal));
            rt.Add(new XElement("SalesTotalTax", dblSalesTotalTax));
            rt.Add(new XElement("Email", szEmail));
            rt.Add(new XElement("Subject", szSubject));
            rt.Add(new XElement("Body", szBody));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The quote number is sent in InvoiceNo, as in MobileViewQuoteRequest.
        /// </summary>
        public static string EmailMobileQuoteRequest(string szCustNo, string szLocNo, string szInvoiceNo, string szTech, string szEmail, string szSubject, string szBody, bool bCompress)
        {
            XElement rt = createEscmsg("EmailMobileQuoteRequest", bCompress);
            rt.Add(new XElement("CustNo", szCustNo));
            rt.Add(new XElement("LocNo", szLocNo));
            rt.Add(new XElement("InvoiceNo", szInvoiceNo));
            rt.Add(new XElement("Tech", szTech));
            rt.Add(new XElement("Email", szEmail));
            rt.Add(new XElement("Subject", szSubject));
            rt.Add(new XElement("Body", szBody));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The search text goes into a single Query element as given.
        /// </summary>
        public static string MobileCustomerLocationSearchRequest(string szQuery, bool bCompress)
        {
            XElement rt = createEscmsg("MobileCustomerLocationSearchRequest", bCompress);
            rt.Add(new XElement("Query", szQuery));
            return rt.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// CustNo and LocNo are sent as given.
        /// </summary>
        public static string MobileCustomerDetailsRequest(string szCustNo, string szLocNo, bool bCompress)
        {
            XElement eRoot = createEscmsg("MobileCustomerDetailsRequest", bCompress);
            eRoot.Add(new XElement("CustNo", szCustNo));
            eRoot.Add(new XElement("LocNo", szLocNo));
            return eRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Maps a server status code to user-facing text by exact, case-sensitive match. For
        /// example, "BadPassword" returns the password sentence, while "badpassword" or any unknown
        /// code is returned unchanged. A null code falls to default and returns null.
        /// </summary>
        public static string ConnectionErrorMessage(string szMessage)
        {
            switch (szMessage)
            {
                case "InvalidResponse": return "The message returned from the server was not the expected response type.  Your session could not be logged in.  Please try logging in again.  If the condition persists please contact melleLor";
                case "NoAssociatedTech": return "There is no technician associated with this ESC user account.  To correct this, your ESC administrator will need to edit your user in 'Setup Users' and associate your login with a technician";
                case "NotLicensed": return "The ESC license code provided to you by melleLor does not permit access to this feature";
                case "InvalidUser": return "The user you specified has not been setup in ESC.  To correct this, your ESC administrator will need to create a user using 'Setup Users'";
                case "NotPermitted": return "The user you specified is not permitted to use this feature.  To correct this, your ESC administrator will need to edit your user using 'Setup Users' and grant you access to this feature";
                case "BadPassword": return "The password is incorrect";
                case "NotEnabled": return "The feature you are trying to use has not been enabled by melleLor in our server.  Please contact melleLor to resolve this";
                case "AlreadyLoggedIn": return "There is already a client logged in with your ID";
                case "NoAccount": return "There is no user setup with the specified email address.  To correct this, you need to contact us and request online access.";
                case "MultiLocation": return "There is more than one location with the email address you are attempting to login with.  You are not permitted to log in.";
                case "NotConfigured": return "There is no password associated with the email login you are attempting to use";
                default: return szMessage;
            }
        }

        /// <summary>
        /// Builds the root of every request body: an escmsg element with the action attribute.
        /// bCompress only adds an empty compress child as a marker; nothing here compresses the
        /// content. The action must be non-null, because XAttribute rejects null values.
        /// </summary>
        protected static XElement createEscmsg(string szAction, bool bCompress)
        {
            XElement rt = new XElement("escmsg");
            rt.Add(new XAttribute("action", szAction));
            if (bCompress)
                rt.Add(new XElement("compress"));
            return rt;
        }
    }
}
