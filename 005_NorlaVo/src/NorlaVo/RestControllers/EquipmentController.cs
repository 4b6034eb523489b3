/*
 * Sends equipment requests to the middle tier as XML messages and turns the replies into models.
 * Each request method passes the previously tracked transaction to CancelTransaction, creates a
 * new one and stores it in the shared static field, builds the request, and awaits RunTransaction
 * with the name of the response it waits for. Afterwards it clears the field only if the field
 * still holds its own transaction. Because the field is shared, only one equipment request is
 * tracked at a time, and starting another hands the earlier one to CancelTransaction. The older
 * list call and the add-settings call parse their reply XML by hand instead of using
 * GetResponseObject.
 */
using NorlaVo.Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolveTia;
using SolveTia.Models;
using System.Xml.Linq;
using System.IO;

namespace NorlaVo.RestControllers
{
    public class EquipmentController : RestBaseController
    {
        #region Transaction and Requests

        /// <summary>
        /// The one in-flight transaction that every method of this controller shares; it is null
        /// when no request is tracked, and each new request replaces it.
        /// </summary>
        private static ITransaction m_CurrentTransaction;

        /// <summary>
        /// Lets callers outside the controller stop whatever equipment request is currently
        /// tracked, without needing a reference to it.
        /// </summary>
        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public async static Task<List<EquipmentModel>> List(string szCustNo, string szLocNo)
        {
            CancelTransaction(m_CurrentTransaction);
            m_CurrentTransaction = TransactionInstance();
            // The local copy lets the code later check whether the shared field still points at
            // this call's transaction after the await, when another request may already have
            // replaced it.
            ITransaction transaction = m_CurrentTransaction;

            XElement xeRequest = createEscmsg("MobileEquipmentByCustomerRequest");

            xeRequest.Add(new XElement("CustNo", szCustNo));
            xeRequest.Add(new XElement("LocNo", szLocNo));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await transaction.RunTransaction(szRequestXML, "MobileEquipmentByCustomerResponse");

                // This clears the field only when no newer request has taken it over, so a later
                // call's transaction stays tracked and can still be cancelled. The catch block
                // applies the same rule before rethrowing.
                if (m_CurrentTransaction == transaction) m_CurrentTransaction = null;

                return GetResponseObject<List<EquipmentModel>>(response);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction) m_CurrentTransaction = null;

                throw ex;
            }
        }


        public async static Task<EquipmentModel> Load(string szCustNo, string szLocNo, string szCounter)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("MobileEquipmentLoadRequest");

            xeRequest.Add(new XElement("CustNo", szCustNo));
            xeRequest.Add(new XElement("LocNo", szLocNo));
            // Counter is sent along with customer and location, and picks the single piece of
            // equipment whose model is returned.
            xeRequest.Add(new XElement("Counter", szCounter));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileEquipmentLoadResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return GetResponseObject<EquipmentModel>(response);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }

        public async static Task Add(EquipmentModel model)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            // The request body is built from the model by RequestWithParameters rather than
            // element by element, so the fields sent depend on that helper and the model type.
            string szRequestXML = RequestWithParameters<EquipmentModel>("MobileEquipmentAddRequest", model);

            try
            {
                // The reply body is not read. Only an exception from RunTransaction signals
                // failure, and the caller sees it after the shared field has been cleared.
                await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileEquipmentAddResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }

        public async static Task Modify(EquipmentModel model)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            string szRequestXML = RequestWithParameters<EquipmentModel>("MobileEquipmentModifyRequest", model);

            try
            {
                await m_CurrentTransaction.RunTransaction(szRequestXML, "MobileEquipmentModifyResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }

        #endregion


        #region Old Lib Compatibility

        /// <summary>
        /// The overload with an extra Dispatch argument uses the older EquipmentListReq message and
        /// returns EquipmentEntry objects built by ProcessEquipmentListResult rather than
        /// deserialized models.
        /// </summary>
        public async static Task<List<EquipmentEntry>> List(string szCustNo, string szLocNo, string szDispatch)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("EquipmentListReq");

            xeRequest.Add(new XElement("CustNo", szCustNo));
            xeRequest.Add(new XElement("LocNo", szLocNo));
            xeRequest.Add(new XElement("Dispatch", szDispatch));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "EquipmentListResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                // The response element is serialized back to a string so that the public
                // string-based parser can be reused on it.
                return ProcessEquipmentListResult(response.Response.ToString());
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }

        /// <summary>
        /// Builds one EquipmentEntry per Equip element and returns an empty list when the reply
        /// holds no Result element. XElement.Load throws on malformed XML, and that exception
        /// reaches the caller.
        /// </summary>
        public static List<EquipmentEntry> ProcessEquipmentListResult(string szXML)
        {
            List<EquipmentEntry> oReturnList = new List<EquipmentEntry>();

            // set up xml objects
            XElement xeResponse = XElement.Load(new StringReader(szXML));

            // Any Result element at any depth enables parsing, whatever its value. Equip elements
            // are then taken from anywhere below the direct Equipment children of the root. For
            // example, a root holding Result and Equipment with two Equip children gives two
            // entries.
            if (xeResponse.Descendants("Result").Select(c => c.Value).Count() > 0)
            {
                // select what we need rom the Node Set
                IEnumerable<XElement> xelEquips = xeResponse.Elements("Equipment").Descendants("Equip");

                // Process each selection
                foreach (XElement xel in xelEquips)
                {
                    // Each field is read from a same-named child element. Element returns null
                    // when a child is missing, and that null is passed on to the clsXML
                    // converters.
                    EquipmentEntry de = new EquipmentEntry();
                    de.Attached = clsXML.XElementToBoolean(xel.Element("Attached"));
                    de.Counter = clsXML.XElementToString(xel.Element("Counter"));
                    de.SortCode = clsXML.XElementToString(xel.Element("SortCode"));
                    de.Source = clsXML.XElementToString(xel.Element("Source"));
                    de.Invoice = clsXML.XElementToString(xel.Element("Invoice"));
                    de.ID = clsXML.XElementToString(xel.Element("ID"));
                    de.Master = clsXML.XElementToString(xel.Element("Master"));
                    de.Code = clsXML.XElementToString(xel.Element("Code"));
                    de.EqType = clsXML.XElementToString(xel.Element("EqType"));
                    de.EquipLoc = clsXML.XElementToString(xel.Element("EquipLoc"));
                    de.Install = clsXML.XElementToString(xel.Element("Install"));
                    de.Mfg = clsXML.XElementToString(xel.Element("Mfg"));
                    de.Model = clsXML.XElementToString(xel.Element("Model"));
                    de.Notes = clsXML.XElementToString(xel.Element("Notes"));
                    de.SerAgrNo = clsXML.XElementToString(xel.Element("SerAgrNo"));
                    de.Serial = clsXML.XElementToString(xel.Element("Serial"));
                    de.Warranty = clsXML.XElementToString(xel.Element("Warranty"));
                    de.Custom1 = clsXML.XElementToString(xel.Element("Custom1"));
                    de.Custom2 = clsXML.XElementToString(xel.Element("Custom2"));
                    de.Custom3 = clsXML.XElementToString(xel.Element("Custom3"));
                    de.Custom4 = clsXML.XElementToString(xel.Element("Custom4"));
                    de.Custom5 = clsXML.XElementToString(xel.Element("Custom5"));
                    de.Custom6 = clsXML.XElementToString(xel.Element("Custom6"));
                    de.Custom7 = clsXML.XElementToString(xel.Element("Custom7"));
                    de.Custom8 = clsXML.XElementToString(xel.Element("Custom8"));

                    oReturnList.Add(de);
                }
            }

            return oReturnList;
        }



        /// <summary>
        /// The request carries no parameters beyond the envelope that createEscmsg builds. The
        /// reply is parsed by ParseEquipmentInfoXML.
        /// </summary>
        public async static Task<EquipmentAddSettingsModel> LoadEquipmentAddSettings()
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("AddEquipmentInfoRequest");

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                MiddleTierResponse response = await m_CurrentTransaction.RunTransaction(szRequestXML, "AddEquipmentInfoResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return ParseEquipmentInfoXML(response.Response);
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }

        /// <summary>
        /// Collects the pick lists for the add-equipment form: manufacturers, equipment types,
        /// locations and custom fields, each read in document order.
        /// </summary>
        private static EquipmentAddSettingsModel ParseEquipmentInfoXML(XElement xe)
        {
            EquipmentAddSettingsModel oReturn = new EquipmentAddSettingsModel();

            // Descendants matches at any depth, so every Mfg element anywhere in the reply adds
            // its text value. The EqType and Loc loops below work the same way.
            foreach (XElement xell in xe.Descendants("Mfg"))
            {
                oReturn.Mfg.Add(xell.Value);
            }

            foreach (XElement xell in xe.Descendants("EqType"))
            {
                oReturn.EqType.Add(xell.Value);
            }

            foreach (XElement xell in xe.Descendants("Loc"))
            {
                oReturn.Loc.Add(xell.Value);
            }

            // Each Field element becomes one custom field, labelled from FldLabel. Its list
            // entries come from its direct children.
            foreach (XElement xell in xe.Descendants("Field"))
            {
                var iNum = clsXML.XElementToInteger(xell.Element("FldNum"));

                var szLabel = clsXML.XElementToString(xell.Element("FldLabel"));

                CustomFieldModel field = new CustomFieldModel();

                field.Label = szLabel;

                foreach (var listItem in xell.Elements())
                {
                    // A child counts as a list item when its name starts with List, for example
                    // List1 and List2. XName.ToString puts any namespace in braces before the
                    // name, so only names without a namespace match.
                    if (listItem.Name.ToString().StartsWith("List"))
                    {
                        field.ListItems.Add(listItem.Value);
                    }
                }

                // Fields are added in the order they appear in the reply.
                oReturn.CustomFields.Items.Add(field);
            }

            return oReturn;
        }


        #endregion

    }
}
