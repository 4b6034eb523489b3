/*
 * Builds XML request messages for dispatch operations, sends each one through a transaction from
 * TransactionInstance, and turns the reply into models, strings or nothing. All members are static
 * and share m_CurrentTransaction. Each request method first cancels whatever transaction that
 * field holds, stores its own, and awaits it. After success or failure it clears the field only if
 * the field still holds its own transaction. So starting any request here aborts the one before
 * it, and at most one tracked request is in flight at a time. Most messages are built with
 * createEscmsg and XElement; UpdateAll writes its larger message by hand with a StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using NorlaVo.Communication;
using SolveTia;
using SolveTia.Models;

namespace NorlaVo.RestControllers
{
    /// <summary>
    /// Because every member is static, one shared transaction slot serves every caller in the
    /// process, whichever screen starts the request.
    /// </summary>
    public class DispatchController : RestBaseController
    {
        /// <summary>
        /// Holds the in-flight transaction, or null when none is tracked. It is assigned before
        /// sending and cleared by identity comparison. This keeps an older request that finishes
        /// late from wiping out the reference to a newer request that replaced it.
        /// </summary>
        private static ITransaction m_CurrentTransaction;

		/// <summary>
		/// Cancels the current transaction
		/// </summary>
		public static void CancelTransaction()
		{
			// Lets code outside a request abort whatever is in flight. The field is not changed
			// here; it is cleared by the awaiting method's success or catch path, if and when that
			// path runs.
			DispatchController.CancelTransaction(DispatchController.m_CurrentTransaction);
		}
        /// <summary>
        /// Get a full dispatch schedule
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<DispatchScheduleModel> GetSchedule(DispatchScheduleListCriteria criteria)
        {
			// cancel any existing transaction
			CancelTransaction(m_CurrentTransaction);

			// create a new transaction
			ITransaction transaction = TransactionInstance();
			// Storing the transaction before sending lets a later request, or CancelTransaction(),
			// abort this one while it is awaited.
			m_CurrentTransaction = transaction;

			// Unlike the other methods, this request is built by the base-class helper from the
			// message name and the criteria object rather than from explicit XElements.
			string request = RequestWithParameters("MobileDispatchScheduleRequest", criteria);
            try
			{
                // The second argument is the name of the response message this request expects.
                MiddleTierResponse response = await transaction.RunTransaction(request, "MobileDispatchScheduleResponse");

    			// clear current transaction
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;

                // Deserialization runs inside the try, so a conversion failure also goes through
                // the catch, which clears the field again only if it still holds this transaction.
                return GetResponseObject<DispatchScheduleModel>(response);
            }
            catch (Exception ex)
            {
    			// If a newer request has already replaced the field, it is left alone so that
    			// request stays cancellable.
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;
                throw ex;
            }
        }

		/// <summary>
		/// Sends every dispatch that has pending changes in a single DispatchMobileChangesReq and
		/// returns one result per dispatch from the reply. With bStatusChangesOnly set, each
		/// dispatch carries only its identity, notes and unsent status changes. Otherwise, complete
		/// dispatches also carry signatures, invoice, payments and equipment.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<DispatchUpdateResultsModel>> UpdateAll(List<MobileDispatch> m_listDispatches, string szTechID, string szWarehouse, bool bStatusChangesOnly)
		{
			// cancel any existing transaction
			CancelTransaction(m_CurrentTransaction);

			// create a new transaction
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

			StringBuilder strRequestQuery = new StringBuilder();

			// The compress marker is placed straight after the root opening tag, before any data,
			// whenever the base-class ToCompress flag is set.
			strRequestQuery.Append("<escmsg action=\"DispatchMobileChangesReq\">");
			if (RestBaseController.ToCompress)
				strRequestQuery.Append("<compress/>");

			strRequestQuery.Append(clsXML.XMLItem("Tech", szTechID, "", false, true));
			strRequestQuery.Append(clsXML.XMLItem("Warehouse", szWarehouse, "", false, true));
			// Tech and Warehouse sit at root level, outside Changes, and apply to every dispatch
			// in the message.
			strRequestQuery.Append("<Changes>");

			strRequestQuery.Append("<Dispatches>");
			foreach (MobileDispatch itemMD in m_listDispatches)
			{
			// Only process if there are status entries or the dispatch is complete
			// This may be reduntant but there could be an occurance where a Dispatch is Complete but doesn't have a Complete Status Entry
			    if (bStatusChangesOnly)
				{
					// Status-only mode: a dispatch is included only when at least one of its
					// status entries is unsent. The loop does not stop at the first match, but the
					// result is the same.
					bool bIncludeDispatch = false;
					foreach (StatusEntry entry in itemMD.StatusEntries)
					{
						if (!entry.Sent)
						{
							bIncludeDispatch = true;
						}
					}
					if (!bIncludeDispatch)
						continue;
				}
				else
				{
					// Full mode widens the filter: a dispatch with all entries already sent is
					// still included when it is Complete, so its completion data can go out.
					bool bOK = false;
					foreach (StatusEntry entry in itemMD.StatusEntries)
					{
						if (!entry.Sent)
						{
							bOK = true;
						}
					}
					// Example: a Complete dispatch whose entries are all Sent passes (bOK false,
					// Complete true). An incomplete one with all entries Sent is skipped.
					if (!(bOK || itemMD.Complete))
						continue;
				}

				strRequestQuery.Append("<Dispatch>");

				// Identifying info
				strRequestQuery.Append(clsXML.XMLItem("Dispatch", itemMD.Dispatch, "", false, true));
				// Dispatch and Counter together identify the dispatch line; the reply echoes both
				// back per dispatch.
				strRequestQuery.Append(clsXML.XMLItem("Counter", itemMD.Ctr, "", false, true));
				strRequestQuery.Append(clsXML.XMLItem("AdditionalNotes", itemMD.UnsentNotes, "", false, true));

				// Send any unsent status changes
				strRequestQuery.Append("<StatusChanges>");
				// Only unsent entries are written. Nothing in this method sets Sent, so the list
				// of entries to send stays as it was after the call.
				foreach (StatusEntry entry in itemMD.StatusEntries)
				{
					if (!entry.Sent)
					{
						strRequestQuery.Append("<StatusChange>");
						strRequestQuery.Append(clsXML.XMLItem("NewStatus", entry.Status, "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("Date", entry.Date.ToString(), "", false, true));
						strRequestQuery.Append("</StatusChange>");
					}
				}
				strRequestQuery.Append("</StatusChanges>");

				// Everything from here to the closing Dispatch tag is written in full mode only.
				if (!bStatusChangesOnly)
				{

					strRequestQuery.Append(clsXML.XMLItem("INotes", itemMD.INotes, "", false, true));

					// Completion data is written only for complete dispatches. Incomplete ones in
					// full mode carry just identity, notes, status changes and INotes.
					if (itemMD.Complete)
					{
						// Complete is written via bool.ToString(), giving "True", whereas
						// equipment Modified below is written as upper-case TRUE/FALSE.
						strRequestQuery.Append(clsXML.XMLItem("Complete", itemMD.Complete.ToString(), "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("Signature", itemMD.SigCap, "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("AuthSignature", itemMD.AuthSigCap, "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("AuthorizationSignatureContractLabel", itemMD.AuthorizationSignatureContractLabel, "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("AuthorizationSignatureContractText", itemMD.AuthorizationSignatureContractText, "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("AcceptanceSignatureContractLabel", itemMD.AcceptanceSignatureContractLabel, "", false, true));
						strRequestQuery.Append(clsXML.XMLItem("AcceptanceSignatureContractText", itemMD.AcceptanceSignatureContractText, "", false, true));

						// InvoiceXML() is appended as-is rather than through XMLItem, so it must
						// already be a well-formed XML fragment.
						strRequestQuery.Append(itemMD.InvoiceXML());

						// Add payment entries, which are fun so we group information together into one section

						bool bSentDate = false;
						// Payments are flattened into typed elements rather than nested per
						// payment. bSentDate lets only the first check or credit payment with a
						// nonzero amount contribute a date. Example: a check for 50 followed by a
						// card for 20 gives one CheckDate, taken from the check.
						foreach (PaymentEntry entry in itemMD.Payments)
						{
							switch (entry.Type)
							{
								case PaymentEntry.PaymentType.Cash:	// Cash payment
									// A zero cash amount omits the amount element, but the ListID
									// is still sent.
									if (entry.Amount != 0)
										strRequestQuery.Append(clsXML.XMLItem("CashPaymentAmount", entry.Amount.ToString(), "", false, true));
									strRequestQuery.Append(clsXML.XMLItem("CashListID", entry.ListID.ToString(), "", false, true));
									break;
								case PaymentEntry.PaymentType.Check:	// Check payment
									// A zero check amount omits the amount, number and date, and
									// leaves bSentDate untouched, so a later nonzero payment can
									// still supply the date.
									if (entry.Amount != 0)
									{
										strRequestQuery.Append(clsXML.XMLItem("CheckPaymentAmount", entry.Amount.ToString(), "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CheckNumber", entry.Number, "", false, true));
										if (!bSentDate)
											strRequestQuery.Append(clsXML.XMLItem("CheckDate", entry.Date.ToString(), "", false, true));
										bSentDate = true;
									}
									strRequestQuery.Append(clsXML.XMLItem("CheckListID", entry.ListID.ToString(), "", false, true));
									break;
								case PaymentEntry.PaymentType.Credit:	// Credit Card
									if (entry.Amount != 0)
									{
										// A new EncryptString is made per card payment. Only the
										// card number goes through Encrypt; the other card fields
										// are written as they are.
										EncryptString encryptObject = new EncryptString();

										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentAmount", entry.Amount.ToString(), "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditCardType", entry.CardType, "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentNumber", encryptObject.Encrypt(entry.Number), "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentMonth", entry.CardMonth.ToString(), "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentYear", entry.CardYear.ToString(), "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentAuth", entry.CardAuth.ToString(), "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentCCName", entry.CCName, "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentClientTransID", entry.ClientTransID, "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentCardTransID", entry.CardTransID, "", false, true));
										strRequestQuery.Append(clsXML.XMLItem("CreditPaymentTransRequestID", entry.TransRequestID, "", false, true));
										// The card branch writes its date under the same CheckDate
										// element name and shares the single-date rule with
										// checks.
										if (!bSentDate)
											strRequestQuery.Append(clsXML.XMLItem("CheckDate", entry.Date.ToString(), "", false, true));
										bSentDate = true;
									}
									// As with cash and checks, the list ID is written even when
									// the amount is zero.
									strRequestQuery.Append(clsXML.XMLItem("CreditListID", entry.ListID.ToString(), "", false, true));
									break;
							}
						}

						strRequestQuery.Append("<Equipment>");
						foreach (EquipmentEntry itemEquip in itemMD.Equipment)
						{
							// Equipment is sent only when new (empty or null Counter) or flagged
							// Modified. An existing, unmodified record with a Counter is skipped.
							if (string.IsNullOrEmpty(itemEquip.Counter) || itemEquip.Modified)
							{
								strRequestQuery.Append("<Equip>");
								strRequestQuery.Append(clsXML.XMLItem("Counter", itemEquip.Counter, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Mfg", itemEquip.Mfg, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Model", itemEquip.Model, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Serial", itemEquip.Serial, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Install", itemEquip.Install, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Warranty", itemEquip.Warranty, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("EquipLoc", itemEquip.EquipLoc, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("SerAgrNo", itemEquip.SerAgrNo, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Notes", itemEquip.Notes, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Code", itemEquip.Code, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("EqType", itemEquip.EqType, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("SortCode", itemEquip.SortCode, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Source", itemEquip.Source, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Invoice", itemEquip.Invoice, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("ID", itemEquip.ID, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Master", itemEquip.Master, "", false, true));

								strRequestQuery.Append(clsXML.XMLItem("Custom1", itemEquip.Custom1, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom2", itemEquip.Custom2, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom3", itemEquip.Custom3, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom4", itemEquip.Custom4, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom5", itemEquip.Custom5, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom6", itemEquip.Custom6, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom7", itemEquip.Custom7, "", false, true));
								strRequestQuery.Append(clsXML.XMLItem("Custom8", itemEquip.Custom8, "", false, true));

								strRequestQuery.Append(clsXML.XMLItem("Modified", itemEquip.Modified ? "TRUE" : "FALSE", "", false, true));
								strRequestQuery.Append("</Equip>");
							}
						}
						strRequestQuery.Append("</Equipment>");
					}
				}
				// Every dispatch that passed the filter gets a closing tag in both modes, so the
				// Dispatches list stays balanced.
				strRequestQuery.Append("</Dispatch>");
			}
			strRequestQuery.Append("</Dispatches>");

			// We currently don't use these
			strRequestQuery.Append("<GPS></GPS>");
			// GPS and WHCount are always sent as empty elements alongside the dispatch list.
			strRequestQuery.Append("<WHCount></WHCount>");

			strRequestQuery.Append("</Changes>");
			strRequestQuery.Append("</escmsg>");

			string request = strRequestQuery.ToString();
            try
            {
                // No await lies between setting the field above and this line, so on the calling
                // thread the field still refers to the transaction created by this call.
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(request, "DispatchMobileChangesResponse");

    			// clear current transaction
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;

                // Find nodes
                XElement responseXML = XElement.Load(new StringReader(response.Response.ToString()));
                // Result elements anywhere in the reply act only as a gate; their values are not
                // read. With none present, the method returns an empty list.
                IEnumerable<string> resultsList = from c in responseXML.Descendants("Result") select c.Value;
                List<DispatchUpdateResultsModel> results = new List<DispatchUpdateResultsModel>();

                if (resultsList.Count() > 0)
                {
                    // Only Dispatch elements directly under the reply root's Dispatches are read;
                    // each becomes one result model.
                    foreach (XElement dispatchItemXML in from c in responseXML.Elements("Dispatches").Elements("Dispatch") select c)
                    {
                        // All five fields are taken as strings through clsXML.XElementToString,
                        // with no type conversion.
                        string ModifiedDispatch = clsXML.XElementToString(dispatchItemXML.Element("Dispatch"));
                        string Counter = clsXML.XElementToString(dispatchItemXML.Element("Counter"));
                        string NewCounter = clsXML.XElementToString(dispatchItemXML.Element("NewCounter"));
                        string ChangeResult = clsXML.XElementToString(dispatchItemXML.Element("ChangeResult"));
                        string Notification = clsXML.XElementToString(dispatchItemXML.Element("Notification"));

                        DispatchUpdateResultsModel result = new DispatchUpdateResultsModel
                        {
                            Dispatch = ModifiedDispatch,
                            Counter = Counter,
                            NewCounter = NewCounter,
                            ChangeResult = ChangeResult,
                            Notification = Notification
                        };

                        results.Add(result);
                    }
                }

                // The list is empty when the reply had no Result element or no Dispatches/Dispatch
                // entries.
                return results;
            }
            catch (Exception ex)
            {
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;
                throw ex;
            }
		}

        /// <summary>
        /// Requests the dispatch list for one technician and records the server version reported
        /// with the reply.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<MobileDispatch>> List(string szTechID)
        {
			// cancel any existing transaction
			CancelTransaction(m_CurrentTransaction);

			// create a new transaction
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

            // createEscmsg supplies the root message element; the child elements added after it
            // form the request parameters.
            XElement requestXML = createEscmsg("MobileDispatchListRequest");
            requestXML.Add(new XElement("Tech", szTechID));
            // DisableFormatting sends the XML on one line with no added whitespace.
            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
			{
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(request, "MobileDispatchListResponse");

    			// clear current transaction
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;

    			// The envelope root's ClientVersion attribute is stored in the shared base-class
    			// ConnectionServerVersion before the list is deserialized. If the attribute is
    			// absent, Attribute returns null and .Value throws, which goes through the catch.
    			NorlaVo.RestControllers.RestBaseController.ConnectionServerVersion = XDocument.Parse(response.Envelope).Root.Attribute("ClientVersion").Value;

                return GetResponseObject<List<MobileDispatch>>(response);
            }
            catch (Exception ex)
            {
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;
                throw ex;
            }
        }
        /// <summary>
        /// Loads a single dispatch line by dispatch, counter and tech. The note length limit and
        /// the read-only flag are passed to the server in the request.
        /// </summary>
        public static async System.Threading.Tasks.Task<MobileDispatch> LoadOrg(string szDispatch, string szCounter, string szTechNo, int iMaxNotesLength, bool keepReadonly = false)
        {
            // cancel any existing transaction
            CancelTransaction(m_CurrentTransaction);

            // create a new transaction
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("MobileDispatchRequest");
            requestXML.Add(new XElement("Dispatch", szDispatch));
            requestXML.Add(new XElement("Counter", szCounter));
            requestXML.Add(new XElement("Tech", szTechNo));
            // The integer limit is sent as its decimal string, for example 500 becomes "500".
            requestXML.Add(new XElement("MaxNotesLength", iMaxNotesLength.ToString()));
            // A bool passed as XElement content is written through XmlConvert, so the element text
            // is lower-case "true" or "false".
            requestXML.Add(new XElement("Readonly", keepReadonly));
            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(request, "MobileDispatchResponse");

                // clear current transaction
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

							return GetResponseObject<MobileDispatch>(response);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;
                throw ex;
            }
        }
        /// <summary>
        /// Requests details for one dispatch by its number alone, with no counter or tech.
        /// </summary>
        public static async System.Threading.Tasks.Task<DispatchModel> Load(string szDispatchNo)
        {
			// cancel any existing transaction
			CancelTransaction(m_CurrentTransaction);

			// create a new transaction
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("MobileDispatchDetailsRequest");
            requestXML.Add(new XElement("DispatchNo", szDispatchNo));
            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
			{
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(request, "MobileDispatchDetailsResponse");

    			// clear current transaction
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;

                return GetResponseObject<DispatchModel>(response);
            }
            catch (Exception ex)
            {
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;
                throw ex;
            }
        }

        /// <summary>
        /// Sends new notes for a dispatch and returns the notes text the server reports back, which
        /// may differ from szNotes.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> UpdateNotes(string szTech, string szDispatch, string szNotes)
        {
			// cancel any existing transaction
			CancelTransaction(m_CurrentTransaction);

			// create a new transaction
			ITransaction transaction = TransactionInstance();
			m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("DispatchNotesUpdateReq");
            requestXML.Add(new XElement("Dispatch", szDispatch));
            requestXML.Add(new XElement("Tech", szTech));
            requestXML.Add(new XElement("Notes", szNotes));
            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
			{
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(request, "DispatchNotesUpdateResponse");

    			// clear current transaction
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;

                // Reads UpdatedNotes directly under the response element. If it is missing,
                // Element returns null and .Value throws, which goes through the catch.
                return response.Response.Element("UpdatedNotes").Value;
            }
            catch (Exception ex)
            {
    			if (m_CurrentTransaction == transaction)
    				m_CurrentTransaction = null;
                throw ex;
            }
        }

		/// <summary>
		/// Sends original and new tech and status side by side with the other dispatch fields. The
		/// reply is awaited but not read, so success is signalled only by the absence of an
		/// exception.
		/// </summary>
		public static async System.Threading.Tasks.Task Update(DispatchMobileUpdateModel model)
		{
            // cancel any existing transaction
            CancelTransaction(m_CurrentTransaction);

            // create a new transaction
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("DispatchUpdateReq");
            requestXML.Add(new XElement("Name", model.Dispatch));
            requestXML.Add(new XElement("Line", model.Counter));
            requestXML.Add(new XElement("OrigTechID", model.OriginalTechID));
            requestXML.Add(new XElement("TechID", model.NewTechID));
            requestXML.Add(new XElement("OrigStatus", model.OriginalStatus));
            requestXML.Add(new XElement("Status", model.NewStatus));
            requestXML.Add(new XElement("Duration", model.Duration.ToString()));
            requestXML.Add(new XElement("DNotes", model.Notes));
            requestXML.Add(new XElement("Invoice", model.Invoice));
            // PDate and PTime are always written from ScheduleDateTime, even when it is unset.
            // PTime is lower-cased, so 15:05 gives "3:05 pm".
            requestXML.Add(new XElement("PDate", model.ScheduleDateTime.ToString("MM/dd/yyyy")));
            requestXML.Add(new XElement("PTime", model.ScheduleDateTime.ToString("h:mm tt").ToLower()));

            // DateTime.MinValue stands for "no schedule"; only a real value adds the full Date
            // element.
            if (model.ScheduleDateTime != DateTime.MinValue)
            {
                requestXML.Add(new XElement("Date", model.ScheduleDateTime.ToString()));
            }

            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
            {
                await m_CurrentTransaction.RunTransaction(request, "DispatchUpdateResponse");

                // clear current transaction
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
		/// Creates a new dispatch from the model. As with Update, the reply is awaited only for
		/// success or failure.
		/// </summary>
		public static async System.Threading.Tasks.Task Add(DispatchMobileAddModel model)
		{
            // cancel any existing transaction
            CancelTransaction(m_CurrentTransaction);

            // create a new transaction
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("CreateDispatchReq");
            requestXML.Add(new XElement("CustNo", model.CustNo));
            requestXML.Add(new XElement("LocNo", model.LocNo));
            requestXML.Add(new XElement("CalledInBy", model.CalledInBy));
            requestXML.Add(new XElement("Notes", model.Notes));
            requestXML.Add(new XElement("ReceivedBy", model.ReceivedBy));
            requestXML.Add(new XElement("PONum", model.PurchaseOrder));
            requestXML.Add(new XElement("Tech", model.Tech));
            requestXML.Add(new XElement("Task", model.Task));
            requestXML.Add(new XElement("Priority", model.Priority));
            requestXML.Add(new XElement("Duration", model.Duration.ToString()));

            // Same unset-schedule rule as Update: Date is omitted when ScheduleDateTime is
            // MinValue.
            if (model.ScheduleDateTime != DateTime.MinValue)
            {
                requestXML.Add(new XElement("Date", model.ScheduleDateTime.ToString()));
            }

            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
            {
                await m_CurrentTransaction.RunTransaction(request, "CreateDispatchResponse");

                // clear current transaction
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
        /// Asks the server to unassign the technician from the dispatch line identified by dispatch
        /// number and counter; no reply data is returned.
        /// </summary>
        public static async System.Threading.Tasks.Task RemoveTechFromDispatch(string szDispatch, string szCounter)
        {
            // cancel any existing transaction
            CancelTransaction(m_CurrentTransaction);

            // create a new transaction
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("MobileRemoveTechFromDispatchRequest");
            requestXML.Add(new XElement("DispatchNo", szDispatch));
            requestXML.Add(new XElement("Counter", szCounter));
            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
            {
                await m_CurrentTransaction.RunTransaction(request, "MobileRemoveTechFromDispatchResponse");

                // clear current transaction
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
		/// Fetches the list-view dispatch rows for one technician and deserializes them into
		/// ViewListDispatchesModel items.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<ViewListDispatchesModel>> ListViewListDispatches(string szTech)
		{
            // cancel any existing transaction
            CancelTransaction(m_CurrentTransaction);

            // create a new transaction
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement requestXML = createEscmsg("ListDispatchRequest");
            requestXML.Add(new XElement("Tech", szTech));
            string request = requestXML.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(request, "ListDispatchResponse");

                // clear current transaction
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<List<ViewListDispatchesModel>>(response);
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
