/*
 * Keeps a technician's local list of service dispatches in step with the server and writes the
 * outgoing change request. Server data comes in either as a model list through UpdateDispatchList
 * or as an XML reply through ParseDipatchXML. Both flag every held dispatch, clear the flag on
 * each one the server still sends, add new ones, then remove whatever stayed flagged and sort the
 * list. Dispatches are matched on the pair of Dispatch number and Ctr counter, which FindDispatch
 * compares and which ProcessChangesResult may rewrite. Sending uses three calls: ChangesToSend
 * tests for work, BuildDispatchMobileChangesReqXML writes the request without changing any flag,
 * and ProcessChangesResult applies the reply and marks status entries sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using SolveTia;
using SolveTia.Models;

namespace SolveTia
{
    public class MobileDispatches
    {
        /// <summary>
        /// The working set that every method reads and changes. Dispatch plus Ctr is treated as the
        /// key, but nothing here rejects duplicates, and FindDispatch returns the first match. The
        /// bulk updates and ReplaceDispatch end with Sort, so the order follows MobileDispatch's
        /// default comparison.
        /// </summary>
        private List<MobileDispatch> m_listDispatches = new List<MobileDispatch>();

        /// <summary>
        /// CurrentDispatchNumber, CurrentDispatchCounter and the Current model properties below are
        /// plain storage; no method in this class reads or writes them.
        /// </summary>
        public string CurrentDispatchNumber { get; set; }
        public string CurrentDispatchCounter { get; set; }
        /// <summary>
        /// Reset to empty at the start of UpdateDispatchList and ParseDipatchXML, then set to
        /// "Success" or to an error text; other methods leave it alone.
        /// </summary>
        public string ErrorDescription { get; set; }
        /// <summary>
        /// Exposes the live list, not a copy, so changes made through it are seen by every method
        /// here. Assigning a new list swaps the set that FindDispatch and the update methods work
        /// on, and assigning null makes those methods throw on their next use.
        /// </summary>
        public List<MobileDispatch> Dispatches
        {
            get
            {
                return m_listDispatches;
            }
            set
            {
                m_listDispatches = value;
            }
        }

        public MobileInvoicingBase CurrentMobileInvoicingBaseObject { get; set; }

        public CustomerLocationBundleModel CurrentCustomer { get; set; }

        public CustomerLocationModel CurrentLocation { get; set; }

        public CustomerLocationContactModel CurrentContact { get; set; }

        public DispatchModel CurrentDispatchHistoryRecord { get; set; }

        public List<HistoryEntry> CurrentCustomerHistoryRecord { get; set; }

        /// <summary>
        /// Accepts a combined key of the form dispatch:counter. For "4512:3" the split gives "4512"
        /// and "3" and the lookup uses both; further parts, as in "4512:3:x", are ignored. Text
        /// with no colon throws, and a null argument fails on Split with a NullReferenceException.
        /// </summary>
        public MobileDispatch FindDispatch(string DispatchID)
        {
            string[] items = DispatchID.Split(':');

            if(items.Length < 2)
            {
                throw new Exception("Invalid DispatchID");
            }

            return FindDispatch(items[0], items[1]);
        }

        /// <summary>
        /// Linear scan using ordinal, case-sensitive string equality on both parts of the key.
        /// Returns the first match or null, so callers must check for null. Each update method pays
        /// this cost once per incoming item.
        /// </summary>
        public MobileDispatch FindDispatch(string szDispatch, string szCounter)
        {
            foreach (MobileDispatch dispatch in m_listDispatches)
            {
                if (dispatch.Dispatch == szDispatch && dispatch.Ctr == szCounter)
                {
                    return dispatch;
                }
            }

            //Not Found
            return null;
        }

        /// <summary>
        /// Merges a fresh server list into the held one and keeps the existing local objects that
        /// still match, so data stored on them survives. A match refreshes only LocName, PromDate,
        /// PromTime, Priority and PriorityColor. Example: with A:1 and B:1 held and B:1 and C:1
        /// incoming, A is flagged and later removed, B is updated in place and C is appended. A
        /// null argument throws when enumerated. Every path that does not throw returns true.
        /// </summary>
        public bool UpdateDispatchList(List<MobileDispatch> newDispatches)
        {

            ErrorDescription = "";

            // Flags every held dispatch. Each one the new list still contains has its flag cleared
            // below, and whatever stays flagged is dropped at the end. The Count check only skips
            // an empty loop.
            if (m_listDispatches.Count > 0)
            {
                foreach (MobileDispatch disp in m_listDispatches)
                {
                    disp.MarkedToDelete = true;
                }
            }

            foreach (MobileDispatch newdisp in newDispatches)
            {
                // The search also sees items appended earlier in this same loop, so a key repeated
                // in newDispatches updates the first copy instead of adding a second.
                MobileDispatch findDisp = FindDispatch(newdisp.Dispatch, newdisp.Ctr);

                // Add new dispatches
                if (findDisp == null)
                {
                    // The incoming object itself is stored, together with whatever MarkedToDelete
                    // value it carries.
                    m_listDispatches.Add(newdisp);
                }
                else
                {
                    // Update existing dispatches                    
                    findDisp.LocName = newdisp.LocName;
                    findDisp.PromDate = newdisp.PromDate;
                    findDisp.PromTime = newdisp.PromTime;
                    findDisp.Priority = newdisp.Priority;
                    findDisp.PriorityColor = newdisp.PriorityColor;
                    // Clearing the flag here is what keeps the matched dispatch through the sweep
                    // below.
                    findDisp.MarkedToDelete = false;
                }
            }

            // Remove deleted dispatches
            List<MobileDispatch> removeList = new List<MobileDispatch>();

            // Items are collected first and removed in a second pass, because removing from a List
            // while a foreach enumerates it throws InvalidOperationException.
            foreach (MobileDispatch dispatch in m_listDispatches)
            {
                if (dispatch.MarkedToDelete == true)
                {
                    removeList.Add(dispatch);
                }
            }

            foreach (MobileDispatch dispatch in removeList)
            {
                m_listDispatches.Remove(dispatch);
            }

            // Sort with no comparer uses MobileDispatch's default comparison and throws
            // InvalidOperationException if the type provides none.
            m_listDispatches.Sort();

            // Set only after the sweep and sort finish; an exception before this point leaves
            // ErrorDescription empty.
            ErrorDescription = "Success";

            return true;
        }

        /// <summary>
        /// The Obsolete attribute makes callers get a compiler warning. Reads a server XML reply
        /// and merges its Dispatch elements with the same flag-and-sweep as UpdateDispatchList, but
        /// copies every field. It rebuilds taxes, history, agreements and documents, merges
        /// equipment, and loads sales only for dispatches not held before. Returns true only when
        /// the root has children and Result reads exactly "Success"; otherwise ErrorDescription
        /// holds the reason and the method returns false.
        /// </summary>
        [Obsolete]
        public bool ParseDipatchXML(string szXML)
        {

            ErrorDescription = "";
            string dispatchKey, counterKey;
            MobileDispatch findDisp = null;

            // Every held dispatch is flagged before parsing. On the false-returning paths below
            // nothing clears or sweeps these flags, so they stay set after the method returns.
            if (m_listDispatches.Count > 0)
            {
                foreach (MobileDispatch disp in m_listDispatches)
                {
                    disp.MarkedToDelete = true;
                }
            }

            // Malformed XML makes XElement.Load throw XmlException. It is not caught here, so it
            // reaches the caller after the flags above are already set.
            XElement root = XElement.Load(new StringReader(szXML));

            // A root with no child elements is treated as an empty reply.
            if (root.Elements().Count() > 0)
            {
                // The comparison is exact and case-sensitive, so any other Result text, including
                // "SUCCESS", takes the error branch.
                if (clsXML.XElementToString(root.Element("Result")) == "Success")
                {

                    // Only Dispatch elements directly under a Dispatches child of the root are
                    // read.
                    IEnumerable<XElement> Dispatches =
                        from result in root.Elements("Dispatches").Elements("Dispatch")
                        select result;

                    foreach (XElement name in Dispatches)
                    {

                        // Records whether the object is new, for two reasons: a new object is
                        // appended only after all its parts are filled, and sales are loaded only
                        // for new dispatches.
                        Boolean addDispatch = false;
                        dispatchKey = clsXML.XElementToString(name.Element("Dispatch"));
                        counterKey = clsXML.XElementToString(name.Element("Counter"));

                        findDisp = this.FindDispatch(dispatchKey, counterKey);

                        if (findDisp == null)
                        {
                            findDisp = new MobileDispatch();
                            addDispatch = true;
                        }

                        // Clearing the flag keeps this dispatch through the sweep after the loop.
                        findDisp.MarkedToDelete = false;

                        findDisp.Add1 = clsXML.XElementToString(name.Element("Add1"));
                        findDisp.Add2 = clsXML.XElementToString(name.Element("Add2"));
                        findDisp.Agreement = clsXML.XElementToString(name.Element("ServAgrNum"));
                        findDisp.BillingAdd1 = clsXML.XElementToString(name.Element("BillingAdd1"));
                        findDisp.BillingAdd2 = clsXML.XElementToString(name.Element("BillingAdd2"));
                        findDisp.BillingCity = clsXML.XElementToString(name.Element("BillingCity"));
                        findDisp.BillingLocName = clsXML.XElementToString(name.Element("BillingLocName"));
                        findDisp.BillingState = clsXML.XElementToString(name.Element("BillingState"));
                        findDisp.BillingZip = clsXML.XElementToString(name.Element("BillingZip"));
                        findDisp.BillingEmail = clsXML.XElementToString(name.Element("BillingEmail"));
                        findDisp.CalledInBy = clsXML.XElementToString(name.Element("CalledInBy"));
                        findDisp.City = clsXML.XElementToString(name.Element("City"));
                        findDisp.Complaint1 = clsXML.XElementToString(name.Element("Complaint1"));
                        findDisp.Complaint2 = clsXML.XElementToString(name.Element("Complaint2"));
                        findDisp.Complaint3 = clsXML.XElementToString(name.Element("Complaint3"));
                        findDisp.Complaint4 = clsXML.XElementToString(name.Element("Complaint4"));
                        findDisp.Contact1 = clsXML.XElementToString(name.Element("Contact1"));
                        findDisp.Contact2 = clsXML.XElementToString(name.Element("Contact2"));
                        findDisp.Contact3 = clsXML.XElementToString(name.Element("Contact3"));
                        findDisp.Contact4 = clsXML.XElementToString(name.Element("Contact4"));
                        findDisp.Contact5 = clsXML.XElementToString(name.Element("Contact5"));
                        findDisp.Contact6 = clsXML.XElementToString(name.Element("Contact6"));
                        // The key fields are written from the values already read, so a newly
                        // created object carries the key it was looked up by.
                        findDisp.Ctr = counterKey;
                        findDisp.CustNo = clsXML.XElementToString(name.Element("CustNo"));
                        findDisp.Discount = clsXML.XElementToDouble(name.Element("Discount"));
                        findDisp.Dispatch = dispatchKey;
                        findDisp.DispatchNotes = clsXML.XElementToString(name.Element("DNotes"));
                        findDisp.Email1 = clsXML.XElementToString(name.Element("Email1"));
                        findDisp.Email2 = clsXML.XElementToString(name.Element("Email2"));
                        findDisp.Email3 = clsXML.XElementToString(name.Element("Email3"));
                        findDisp.Email4 = clsXML.XElementToString(name.Element("Email4"));
                        findDisp.Email5 = clsXML.XElementToString(name.Element("Email5"));
                        findDisp.Email6 = clsXML.XElementToString(name.Element("Email6"));
                        findDisp.DefaultInvoiceEmail = clsXML.XElementToString(name.Element("DefaultInvoiceEmail"));
                        findDisp.FirstName = clsXML.XElementToString(name.Element("FirstName"));
                        findDisp.HelperRate = clsXML.XElementToDouble(name.Element("HelperRate"));
                        findDisp.Invoice = clsXML.XElementToString(name.Element("Invoice"));
                        // InvoiceType is taken from the server only while the held value is null
                        // or empty, so a type already set on the held object takes precedence over
                        // the server's.
                        if (string.IsNullOrEmpty(findDisp.InvoiceType))
                        {
                        findDisp.InvoiceType = clsXML.XElementToString(name.Element("InvoiceType"));
                        }
                        findDisp.LaborRate = clsXML.XElementToDouble(name.Element("LaborRate"));
                        findDisp.LastName = clsXML.XElementToString(name.Element("LastName"));
                        findDisp.LocationNotes = clsXML.XElementToString(name.Element("CNotes"));
                        findDisp.LocName = clsXML.XElementToString(name.Element("LocName"));
                        findDisp.LocNo = clsXML.XElementToString(name.Element("LocNo"));
                        findDisp.Phone1 = clsXML.XElementToString(name.Element("Phone1"));
                        findDisp.Phone2 = clsXML.XElementToString(name.Element("Phone2"));
                        findDisp.Phone3 = clsXML.XElementToString(name.Element("Phone3"));
                        findDisp.Phone4 = clsXML.XElementToString(name.Element("Phone4"));
                        findDisp.Phone5 = clsXML.XElementToString(name.Element("Phone5"));
                        findDisp.Phone6 = clsXML.XElementToString(name.Element("Phone6"));
                        findDisp.Piggy = clsXML.XElementToBoolean(name.Element("Piggy"));
                        findDisp.PO = clsXML.XElementToString(name.Element("PO"));
                        findDisp.PriceCode = clsXML.XElementToString(name.Element("PriceCode"));
                        findDisp.PromDate = clsXML.XElementToString(name.Element("PromDate"));
                        findDisp.PromTime = clsXML.XElementToString(name.Element("PromTime"));
                        findDisp.RoundFlatRate = clsXML.XElementToBoolean(name.Element("RoundFlatRate"));
                        findDisp.State = clsXML.XElementToString(name.Element("State"));
                        findDisp.Status = clsXML.XElementToString(name.Element("Status"));
                        findDisp.Terms = clsXML.XElementToString(name.Element("Terms"));
                        findDisp.UsageLbl = clsXML.XElementToString(name.Element("UsageLbl"));
                        findDisp.Zip = clsXML.XElementToString(name.Element("Zip"));
                        findDisp.Priority = clsXML.XElementToString(name.Element("Priority"));
                        // PriorityColor is read as a double and converted with Convert.ToInt32.
                        // That rounds to the nearest integer and sends halves to the even
                        // neighbour: 2.5 becomes 2 and 3.5 becomes 4.
                        findDisp.PriorityColor = Convert.ToInt32(clsXML.XElementToDouble(name.Element("PriorityColor")));
                        findDisp.MWOrder = clsXML.XElementToString(name.Element("MWOrder"));

                        // Process taxes
                        findDisp.Taxes.Clear();

                        // Always rebuilds exactly six tax slots, numbered 1 to 6, whatever the
                        // reply holds. For i = 2 it reads TaxLab2, TaxMat2, TaxOther2, TaxServAgr2
                        // and TaxRate2, and a missing element gives false or 0.
                        for (int i = 1; i <= 6; i++)
                        {
                            TaxEntry tax = new TaxEntry();
                            // The explicit XElement casts follow XML schema rules. The bool cast
                            // accepts true, false, 1 or 0, and the double cast needs an
                            // invariant-format number; any other text throws FormatException,
                            // which is not caught here.
                            tax.Labor = (name.Element("TaxLab" + i.ToString().Trim()) != null) ? (bool)name.Element("TaxLab" + i.ToString().Trim()) : false;
                            tax.Material = (name.Element("TaxMat" + i.ToString().Trim()) != null) ? (bool)name.Element("TaxMat" + i.ToString().Trim()) : false;
                            tax.Other = (name.Element("TaxOther" + i.ToString().Trim()) != null) ? (bool)name.Element("TaxOther" + i.ToString().Trim()) : false;
                            tax.Agreement = (name.Element("TaxServAgr" + i.ToString().Trim()) != null) ? (bool)name.Element("TaxServAgr" + i.ToString().Trim()) : false;
                            tax.Rate = (name.Element("TaxRate" + i.ToString().Trim()) != null) ? (double)name.Element("TaxRate" + i.ToString().Trim()) : 0;

                            findDisp.Taxes.Add(tax);
                        }



                        // Process history
                        findDisp.History.Clear();
                        // Holds the previous entry's date so that gaps can be filled from it.
                        string lastDate = "";

                        // Descendants finds Hist elements at any depth under the Dispatch element,
                        // in document order.
                        foreach (XElement hist in name.Descendants("Hist"))
                        {
                            string tempDate = clsXML.XElementToString(hist.Element("InvDate"));

                            // An empty date, or the text DateTime.MinValue produces under US-style
                            // formatting, takes the date of the entry before it. Example: dates
                            // D1, empty, D2 are stored as D1, D1, D2. If the first entry has no
                            // date, it gets the empty string.
                            if (string.IsNullOrEmpty(tempDate) || tempDate == "1/1/0001 12:00:00 AM")
                            {
                                tempDate = lastDate;
                            }


                            HistoryEntry record = new HistoryEntry();
                            record.Invoice = clsXML.XElementToString(hist.Element("Invoice"));
                            record.InvDate = tempDate;
                            record.Description = clsXML.XElementToString(hist.Element("Desc"));
                            record.EPA = clsXML.XElementToString(hist.Element("EPA"));
                            record.Reference = clsXML.XElementToString(hist.Element("Reference"));
                            record.Employee = clsXML.XElementToString(hist.Element("EmpName"));

                            // lastDate updates after every entry, so a run of several missing
                            // dates all inherit the last real one.
                            lastDate = tempDate;

                            findDisp.History.Add(record);
                        }

                        // Process equipment
                        List<EquipmentEntry> removeEquipList = new List<EquipmentEntry>();

                        // Drops equipment that came from the server earlier (it has a Counter) and
                        // was not edited locally. Entries with an empty Counter, which the request
                        // builder sends as new, and entries flagged Modified are kept, so local
                        // edits are not overwritten.
                        foreach (EquipmentEntry remove in findDisp.Equipment)
                        {
                            if (string.IsNullOrEmpty(remove.Counter) == false && remove.Modified == false)
                            {
                                removeEquipList.Add(remove);
                            }
                        }

                        foreach (EquipmentEntry remove in removeEquipList)
                        {
                            findDisp.Equipment.Remove(remove);
                        }

                        // An incoming Equip is added only when no kept entry has the same Counter,
                        // so a locally modified copy takes precedence over the server's copy.
                        // Matching is plain string equality on the Counter text, blank values
                        // included.
                        foreach (XElement equip in name.Descendants("Equip"))
                        {
                            bool bFound = false;

                            foreach (EquipmentEntry findEquip in findDisp.Equipment)
                            {
                                if (findEquip.Counter == clsXML.XElementToString(equip.Element("Counter")))
                                {
                                    bFound = true;
                                    break;
                                }
                            }

                            if (bFound == false)
                            {
                                EquipmentEntry newEquip = new EquipmentEntry();
                                newEquip.Attached = clsXML.XElementToBoolean(equip.Element("Attached"));
                                newEquip.Counter = clsXML.XElementToString(equip.Element("Counter"));
                                newEquip.SortCode = clsXML.XElementToString(equip.Element("SortCode"));
                                newEquip.Source = clsXML.XElementToString(equip.Element("Source"));
                                newEquip.Invoice = clsXML.XElementToString(equip.Element("Invoice"));
                                newEquip.ID = clsXML.XElementToString(equip.Element("ID"));
                                newEquip.Master = clsXML.XElementToString(equip.Element("Master"));
                                newEquip.Code = clsXML.XElementToString(equip.Element("Code"));
                                newEquip.EqType = clsXML.XElementToString(equip.Element("EqType"));
                                newEquip.EquipLoc = clsXML.XElementToString(equip.Element("EquipLoc"));
                                newEquip.Install = clsXML.XElementToString(equip.Element("Install"));
                                newEquip.Mfg = clsXML.XElementToString(equip.Element("Mfg"));
                                newEquip.Model = clsXML.XElementToString(equip.Element("Model"));
                                newEquip.Notes = clsXML.XElementToString(equip.Element("Notes"));
                                newEquip.SerAgrNo = clsXML.XElementToString(equip.Element("SerAgrNo"));
                                newEquip.Serial = clsXML.XElementToString(equip.Element("Serial"));
                                newEquip.Warranty = clsXML.XElementToString(equip.Element("Warranty"));

                                newEquip.Custom1 = clsXML.XElementToString(equip.Element("Custom1"));
                                newEquip.Custom2 = clsXML.XElementToString(equip.Element("Custom2"));
                                newEquip.Custom3 = clsXML.XElementToString(equip.Element("Custom3"));
                                newEquip.Custom4 = clsXML.XElementToString(equip.Element("Custom4"));
                                newEquip.Custom5 = clsXML.XElementToString(equip.Element("Custom5"));
                                newEquip.Custom6 = clsXML.XElementToString(equip.Element("Custom6"));
                                newEquip.Custom7 = clsXML.XElementToString(equip.Element("Custom7"));
                                newEquip.Custom8 = clsXML.XElementToString(equip.Element("Custom8"));

                                findDisp.Equipment.Add(newEquip);
                            }

                        }

                        // Process service agreements
                        findDisp.ServiceAgreements.Clear();

                        // Service agreements were cleared above and are rebuilt entirely from the
                        // reply on every parse.
                        foreach (XElement agr in name.Descendants("Agr"))
                        {
                            ServiceAgreementEntry serv = new ServiceAgreementEntry();
                            serv.ContractPeriod = clsXML.XElementToString(agr.Element("ContrPer"));
                            serv.ExpireDate = clsXML.XElementToString(agr.Element("ExpireDate"));
                            serv.LastInvoiced = clsXML.XElementToString(agr.Element("LastInv"));
                            serv.LastPaid = clsXML.XElementToString(agr.Element("LastPaid"));
                            serv.LastServiced = clsXML.XElementToString(agr.Element("LastSrvc"));
                            serv.NextService = clsXML.XElementToString(agr.Element("NextService"));
                            serv.Number = clsXML.XElementToString(agr.Element("AgrmtNo"));
                            serv.OriginalContract = clsXML.XElementToString(agr.Element("OrigContr"));
                            serv.RenewDate = clsXML.XElementToString(agr.Element("RenewDate"));
                            serv.Type = clsXML.XElementToString(agr.Element("AgrmtType"));
                            serv.Notes = clsXML.XElementToString(agr.Element("Notes"));

                            findDisp.ServiceAgreements.Add(serv);

                        }

                        // Process attached documents
                        findDisp.AttachedDocuments.Clear();

                        // Attached documents are likewise replaced wholesale, keeping only ID and
                        // Name.
                        foreach (XElement doc in name.Descendants("AttachedDocument"))
                        {
                            AttachedDocumentEntry doct = new AttachedDocumentEntry();

                            doct.ID = clsXML.XElementToString(doc.Element("ID"));
                            doct.Name = clsXML.XElementToString(doc.Element("Name"));

                            findDisp.AttachedDocuments.Add(doct);
                        }

                        // Process sales - only for dispatches not already in the list
                        if (addDispatch == true)
                        {
                            // The Sales of a dispatch that was already held are left exactly as
                            // they are, so a later download never replaces them.
                            findDisp.Sales.Clear();

                            // Descendants returns Part elements at every depth, so each record's
                            // own Part field element is visited too. Only elements whose Part
                            // child yields non-empty text become sales.
                            foreach (XElement sale in name.Descendants("Part"))
                            {
                                if (!string.IsNullOrEmpty(clsXML.XElementToString(sale.Element("Part"))))
                                {
                                    // This is set once per accepted sale, so the last one decides.
                                    // With Sources DispParts and then anything else, the invoice
                                    // ends read-only; only a final DispParts leaves it editable.
                                    // If no sale is accepted, the flag is not touched.
                                    findDisp.InvoiceReadOnly = (clsXML.XElementToString(sale.Element("Source")) == "DispParts") ? false : true;

                                    SaleEntry newSale = new SaleEntry();

                                    newSale.Part = clsXML.XElementToString(sale.Element("Part"));
                                    newSale.Amount = clsXML.XElementToDouble(sale.Element("Amount"));
                                    newSale.Description = clsXML.XElementToString(sale.Element("Desc"));
                                    newSale.EPAType = clsXML.XElementToString(sale.Element("EPAType"));
                                    newSale.FRPLab = clsXML.XElementToDouble(sale.Element("FRPLab"));
                                    newSale.FRPMat = clsXML.XElementToDouble(sale.Element("FRPMat"));
                                    newSale.FRPOther = clsXML.XElementToDouble(sale.Element("FRPOther"));
                                    // FRPPrice and Price are both read from the same Price
                                    // element, and PriceFromInventory copies Price.
                                    newSale.FRPPrice = clsXML.XElementToDouble(sale.Element("Price"));
                                    newSale.InvType = clsXML.XElementToString(sale.Element("InvenType"));
                                    newSale.PartType = clsXML.XElementToString(sale.Element("PartType"));
                                    newSale.Price = clsXML.XElementToDouble(sale.Element("Price"));
                                    newSale.PriceFromInventory = newSale.Price;
                                    newSale.Quan = clsXML.XElementToDouble(sale.Element("Quan"));
                                    newSale.Repair = clsXML.XElementToString(sale.Element("Repair"));
                                    newSale.SalesType = clsXML.XElementToString(sale.Element("SalesType"));
                                    newSale.Serial = clsXML.XElementToString(sale.Element("Serial"));
                                    newSale.Tax1 = clsXML.XElementToDouble(sale.Element("Tax1"));
                                    newSale.Tax2 = clsXML.XElementToDouble(sale.Element("Tax2"));
                                    newSale.Tax3 = clsXML.XElementToDouble(sale.Element("Tax3"));
                                    newSale.Tax4 = clsXML.XElementToDouble(sale.Element("Tax4"));
                                    newSale.Tax5 = clsXML.XElementToDouble(sale.Element("Tax5"));
                                    newSale.Tax6 = clsXML.XElementToDouble(sale.Element("Tax6"));
                                    newSale.Taxable = clsXML.XElementToBoolean(sale.Element("Taxable"));

                                    newSale.FRPTypes.Clear();

                                    // Each Repair element found under the sale's FRP descendants
                                    // becomes one FRP item on the sale.
                                    foreach (XElement FRPSale in sale.Descendants("FRP").Descendants("Repair"))
                                    {
                                        FRP frpItem = new FRP();

                                        frpItem.RepType = clsXML.XElementToString(FRPSale.Element("RepType"));
                                        frpItem.Labor = clsXML.XElementToDouble(FRPSale.Element("Labor"));
                                        frpItem.Material = clsXML.XElementToDouble(FRPSale.Element("Material"));
                                        frpItem.MatlAddr = clsXML.XElementToDouble(FRPSale.Element("MatlAddr"));
                                        frpItem.Tax = clsXML.XElementToDouble(FRPSale.Element("Tax"));
                                        frpItem.Total = clsXML.XElementToDouble(FRPSale.Element("Total"));

                                        newSale.FRPTypes.Add(frpItem);
                                    }

                                     findDisp.Sales.Add(newSale);
                                }
                            }
                        }
                        // The object is appended only now, so a new dispatch enters the list fully
                        // built. A later Dispatch element with the same key will then find and
                        // overwrite it.
                        if (addDispatch == true)
                        {                            
                            m_listDispatches.Add(findDisp);
                        }
                    }

                    // Remove deleted dispatches
                    List<MobileDispatch> removeList = new List<MobileDispatch>();

                    // Same two-pass sweep as in UpdateDispatchList: any dispatch the reply no
                    // longer lists is removed.
                    foreach (MobileDispatch dispatch in m_listDispatches)
                    {
                        if (dispatch.MarkedToDelete == true)
                        {
                            removeList.Add(dispatch);
                        }
                    }

                    foreach (MobileDispatch dispatch in removeList)
                    {
                        m_listDispatches.Remove(dispatch);
                    }

                    // Sorted with the default comparison, as after every bulk update.
                    m_listDispatches.Sort();

                    ErrorDescription = "Success";
                    return true;
                }
                else
                {
                    // The raw Result text becomes the error. A record-lock message, matched by
                    // substring after upper-casing, is replaced with a longer explanation for the
                    // user.
                    ErrorDescription = clsXML.XElementToString(root.Element("Result"));

                    if (ErrorDescription.ToUpper().Contains("THAT RECORD IS ALREADY BEING USED"))
                    {
                        ErrorDescription = "The required records are currently in use by someone else. We are unable to retrieve your dispatches at this time. If this condition persists please contact your RENBEDOR System Administrator.";
                    }
                }
            }
            else
            {
                // Reached when the root has no child elements; this message is what the caller
                // gets in ErrorDescription.
                ErrorDescription = "No response from server.  Please contact your RENBEDOR System Administrator";
            }
            return false;
        }

        /// <summary>
        /// Reports whether a send is needed: true when any dispatch has an unsent status entry or
        /// is Complete. The break in the status loop leaves only that inner loop, so later
        /// dispatches are still scanned. The outer break fires only on a Complete dispatch, and
        /// either way the result stays true once set.
        /// </summary>
        public bool ChangesToSend()
        {
            bool bRes = false;

            foreach (MobileDispatch dispatch in m_listDispatches)
            {
                foreach (StatusEntry entry in dispatch.StatusEntries)
                {
                    if (!entry.Sent)
                    {
                        bRes = true;
                        break;
                    }
                }

                if (dispatch.Complete == true)
                {
                    bRes = true;
                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Marks every status entry of every dispatch as sent. ProcessChangesResult calls this as
        /// soon as the reply list is non-empty, before reading any result, so entries count as
        /// delivered even when individual results report errors.
        /// </summary>
        public void ClearUnsentFlags()
        {
            foreach (MobileDispatch dispatch in m_listDispatches)
            {
                foreach (StatusEntry entry in dispatch.StatusEntries)
                {
                    if (!entry.Sent)
                    {
                        entry.Sent = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the server's reply to a change request. A non-empty list first clears all unsent
        /// flags, then each result is handled in turn. Where the server issued a new counter and
        /// reported success, the held dispatch takes that counter, so later lookups use the new
        /// key; a failed counter change adds a line to szError. Returns false for an empty list or
        /// on any exception.
        /// </summary>
        public bool ProcessChangesResult(List<DispatchUpdateResultsModel> list, ref string szError, ref string szNotification)
        {
            bool bRes = false;
            // Only the error text is reset here; szNotification keeps whatever text the caller
            // passed in, and new notices are appended after it.
            szError = "";

            try
            {
                // An empty reply returns false without clearing any flags, so the same changes are
                // built again on the next send.
                if (list.Count > 0)
                {
                    ClearUnsentFlags();

                    foreach (DispatchUpdateResultsModel result in list)
                    {
                        string szDispatch = result.Dispatch;
                        string szCounter = result.Counter;
                        string szNewCounter = result.NewCounter;
                        string szResult = result.ChangeResult;
                        string szNotify = result.Notification;
                        // Looked up by the old counter. A result for an unknown key still adds its
                        // notification below.
                        MobileDispatch changedDispatch = this.FindDispatch(szDispatch, szCounter);

                        if (changedDispatch != null)
                        {
                            // Example: Dispatch "100", Counter "1", NewCounter "2" with
                            // ChangeResult "success" sets Ctr to "2". With ChangeResult "Locked",
                            // Ctr stays and szError gains "Dispatch:100 Error:Locked" followed by
                            // \n\r. A null ChangeResult here throws on ToUpper and lands in the
                            // catch.
                            if (szCounter != szNewCounter)
                            {
                                if (szResult.ToUpper() == "SUCCESS")
                                {
                                    changedDispatch.Ctr = szNewCounter;
                                }
                                else
                                {
                                    szError = szError + "Dispatch:" + szDispatch + " Error:" + szResult + "\n\r";
                                }
                            }
                            // Unsent notes are cleared for every matched dispatch, whether or not
                            // its counter changed or the change succeeded.
                            changedDispatch.UnsentNotes = "";
                        }

                        if (!string.IsNullOrEmpty(szNotify))
                        {
                            szNotification = szNotification + szNotify + "\n\r";
                        }
                    }

                    bRes = true;
                }
            }
            catch (Exception e)
            {
                // The exception message replaces any error lines gathered so far, and flags
                // already cleared above stay cleared.
                szError = e.Message;
            }

            return bRes;
        }

        /// <summary>
        /// Builds the request text by hand. With bStatusChangesOnly, only dispatches that have
        /// unsent status entries are included; otherwise a Complete dispatch is included as well.
        /// Each included dispatch carries its key, UnsentNotes and its unsent status changes. In
        /// full mode INotes follows, and a Complete dispatch also gets signatures, contract texts,
        /// its invoice XML, payments and changed equipment. Nothing here sets Sent, so calling this
        /// twice yields the same dispatches.
        /// </summary>
        public string BuildDispatchMobileChangesReqXML(string szTechID, string szWarehouse, bool bStatusChangesOnly)
        {
            // Fixed at zero, so the compress marker below is not written.
            int nCompressLevel = 0;

            StringBuilder sXMLBuilder = new StringBuilder();

            //Msg
            sXMLBuilder.Append("<escmsg action=\"DispatchMobileChangesReq\">");

            if (nCompressLevel != 0) sXMLBuilder.Append("<compress/>");

            sXMLBuilder.Append(clsXML.XMLItem("Tech", szTechID, "", false, true));
            sXMLBuilder.Append(clsXML.XMLItem("Warehouse", szWarehouse, "", false, true));
            sXMLBuilder.Append("<Changes>");
            sXMLBuilder.Append("<Dispatches>");

            foreach (MobileDispatch dispatch in m_listDispatches)
            {
                // Both branches look for an unsent status entry; they differ only in whether
                // Complete alone is enough to include the dispatch.
                if (bStatusChangesOnly)
                {
                    //See if this dispatch had status changes
                    bool bHadStatusEntries = false;

                    foreach (StatusEntry entry in dispatch.StatusEntries)
                    {
                        if (!entry.Sent)
                        {
                            bHadStatusEntries = true;
                            break;
                        }
                    }

                    //See, we only send dispatches that had changes
                    if (!bHadStatusEntries) continue;
                }
                else
                {
                    //See if this dispatch had status changes or is Complete
                    bool bHadStatusEntries = false;

                    foreach (StatusEntry entry in dispatch.StatusEntries)
                    {
                        if (!entry.Sent)
                        {
                            bHadStatusEntries = true;
                            break;
                        }
                    }

                    //See, we only send dispatches that had changes or are complete
                    if (!bHadStatusEntries && !dispatch.Complete) continue;
                }

                sXMLBuilder.Append("<Dispatch>");
                sXMLBuilder.Append(clsXML.XMLItem("Dispatch", dispatch.Dispatch, "", false, true));
                sXMLBuilder.Append(clsXML.XMLItem("Counter", dispatch.Ctr, "", false, true));
                // UnsentNotes goes out as AdditionalNotes and is cleared by ProcessChangesResult
                // when the reply names this dispatch.
                sXMLBuilder.Append(clsXML.XMLItem("AdditionalNotes", dispatch.UnsentNotes, "", false, true));

                sXMLBuilder.Append("<StatusChanges>");

                // Only unsent entries are written, so entries marked Sent by an earlier reply are
                // not repeated.
                foreach (StatusEntry entry in dispatch.StatusEntries)
                {
                    if (!entry.Sent)
                    {
                        sXMLBuilder.Append("<StatusChange>");
                        sXMLBuilder.Append(clsXML.XMLItem("NewStatus", entry.Status, "", false, true));
                        sXMLBuilder.Append(clsXML.XMLItem("Date", entry.Date.ToString(), "", false, true));

                        sXMLBuilder.Append("</StatusChange>");
                    }
                }

                sXMLBuilder.Append("</StatusChanges>");

                // In status-only mode the Dispatch element ends right after its status changes.
                if (!bStatusChangesOnly)
                {
                    sXMLBuilder.Append(clsXML.XMLItem("INotes", dispatch.INotes, "", false, true));

                    if (dispatch.Complete == true)
                    {
                        // Complete is always true on this path, so the value written is
                        // bool.ToString's "True".
                        sXMLBuilder.Append(clsXML.XMLItem("Complete", dispatch.Complete.ToString(), "", false, true));

                        sXMLBuilder.Append(clsXML.XMLItem("Signature", dispatch.SigCap, "", false, true));
                        sXMLBuilder.Append(clsXML.XMLItem("AuthSignature", dispatch.AuthSigCap, "", false, true));
                        sXMLBuilder.Append(clsXML.XMLItem("AuthorizationSignatureContractLabel", dispatch.AuthorizationSignatureContractLabel, "", false, true));
                        sXMLBuilder.Append(clsXML.XMLItem("AuthorizationSignatureContractText", dispatch.AuthorizationSignatureContractText, "", false, true));
                        sXMLBuilder.Append(clsXML.XMLItem("AcceptanceSignatureContractLabel", dispatch.AcceptanceSignatureContractLabel, "", false, true));
                        sXMLBuilder.Append(clsXML.XMLItem("AcceptanceSignatureContractText", dispatch.AcceptanceSignatureContractText, "", false, true));
                        sXMLBuilder.Append(dispatch.InvoiceXML());

                        //-------PAYMENTS-------
                        bool bUsed = false;

                        // bUsed is shared by check and credit payments and starts false for each
                        // dispatch. At most one CheckDate is written per dispatch, taken from the
                        // first non-zero check or credit payment. Example: a credit of 50 followed
                        // by a check of 20 writes only the credit's date.
                        foreach (PaymentEntry pay in dispatch.Payments)
                        {
                            // Only Cash, Check and Credit produce output, and any other type
                            // writes nothing. Each of these cases writes its ListID even when the
                            // amount is zero.
                            switch (pay.Type)
                            {
                                case PaymentEntry.PaymentType.Cash:
                                    if (pay.Amount != 0)
                                    {
                                        sXMLBuilder.Append(clsXML.XMLItem("CashPaymentAmount", pay.Amount.ToString(), "", false, true));
                                    }

                                    sXMLBuilder.Append(clsXML.XMLItem("CashListID", pay.ListID.ToString(), "", false, true));

                                    break;
                                case PaymentEntry.PaymentType.Check:
                                    if (pay.Amount != 0)
                                    {
                                        sXMLBuilder.Append(clsXML.XMLItem("CheckPaymentAmount", pay.Amount.ToString(), "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CheckNumber", pay.Number, "", false, true));

                                        if (!bUsed)
                                        {
                                            sXMLBuilder.Append(clsXML.XMLItem("CheckDate", pay.Date.ToString(), "", false, true));
                                        }

                                        bUsed = true;
                                    }

                                    sXMLBuilder.Append(clsXML.XMLItem("CheckListID", pay.ListID.ToString(), "", false, true));

                                    break;
                                case PaymentEntry.PaymentType.Credit:
                                    if (pay.Amount != 0)
                                    {
                                        // The card number goes out only after passing through
                                        // EncryptString.Encrypt; the other card fields are written
                                        // as held.
                                        EncryptString crypto = new EncryptString();
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentAmount", pay.Amount.ToString(), "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditCardType", pay.CardType, "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentNumber", crypto.Encrypt(pay.Number), "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentMonth", pay.CardMonth.ToString(), "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentYear", pay.CardYear.ToString(), "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentAuth", pay.CardAuth.ToString(), "", false, true));

                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentCCName", pay.CCName, "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentClientTransID", pay.ClientTransID, "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentCardTransID", pay.CardTransID, "", false, true));
                                        sXMLBuilder.Append(clsXML.XMLItem("CreditPaymentTransRequestID", pay.TransRequestID, "", false, true));


                                        if (!bUsed)
                                        {
                                            // Credit payments also use the CheckDate tag for their
                                            // date.
                                            sXMLBuilder.Append(clsXML.XMLItem("CheckDate", pay.Date.ToString(), "", false, true));
                                        }

                                        bUsed = true;
                                    }

                                    sXMLBuilder.Append(clsXML.XMLItem("CreditListID", pay.ListID.ToString(), "", false, true));

                                    break;
                            }
                        }

                        //-------EQUIPMENT-------
                        sXMLBuilder.Append("<Equipment>");
                        foreach (EquipmentEntry equip in dispatch.Equipment)
                        {
                            // Only equipment added on the device (no Counter yet) or edited
                            // (Modified) is sent. These are the same entries ParseDipatchXML keeps
                            // locally.
                            if (string.IsNullOrEmpty(equip.Counter) || equip.Modified)
                            {
                                sXMLBuilder.Append("<Equip>");

                                sXMLBuilder.Append(clsXML.XMLItem("Counter", equip.Counter, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Mfg", equip.Mfg, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Model", equip.Model, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Serial", equip.Serial, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Install", equip.Install, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Warranty", equip.Warranty, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("EquipLoc", equip.EquipLoc, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("SerAgrNo", equip.SerAgrNo, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Notes", equip.Notes, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Code", equip.Code, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("EqType", equip.EqType, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("SortCode", equip.SortCode, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Source", equip.Source, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Invoice", equip.Invoice, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("ID", equip.ID, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Master", equip.Master, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom1", equip.Custom1, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom2", equip.Custom2, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom3", equip.Custom3, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom4", equip.Custom4, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom5", equip.Custom5, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom6", equip.Custom6, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom7", equip.Custom7, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Custom8", equip.Custom8, "", false, true));
                                sXMLBuilder.Append(clsXML.XMLItem("Modified", equip.Modified ? "TRUE" : "FALSE", "", false, true));
                                sXMLBuilder.Append("</Equip>");
                            }
                        }

                        sXMLBuilder.Append("</Equipment>");
                    }  //if dispatch Complety Status
                }  //if bstatusChangeOnly

                sXMLBuilder.Append("</Dispatch>");
            }

            sXMLBuilder.Append("</Dispatches>");
            // GPS and WHCount are always written as empty elements.
            sXMLBuilder.Append("<GPS></GPS>");
            sXMLBuilder.Append("<WHCount></WHCount>");
            sXMLBuilder.Append("</Changes>");
            sXMLBuilder.Append("</escmsg>");

            return sXMLBuilder.ToString();
        }

        /// <summary>
        /// Puts the given object in place of the held dispatch with the same key, or simply adds it
        /// when none exists, then restores sorted order. Afterwards the list holds the caller's
        /// object itself, so later changes the caller makes to it are seen here.
        /// </summary>
        public void ReplaceDispatch(MobileDispatch dispatch)
        {
            MobileDispatch origDispatch = FindDispatch(dispatch.Dispatch, dispatch.Ctr);

            if (origDispatch != null)
            {
                m_listDispatches.Remove(origDispatch);
            }

            m_listDispatches.Add(dispatch);
            m_listDispatches.Sort();
        }

        /// <summary>
        /// Copies header fields from an edited copy onto the held dispatch with the same key, and
        /// does nothing when there is no match. Ctr, Status, Complete, Invoice, InvoiceType, and
        /// the Sales, Equipment, Taxes, History, ServiceAgreements, Payments and status-entry
        /// collections are not assigned, so they keep their held values. Only AttachedDocuments is
        /// rebuilt from the copy.
        /// </summary>
        public void UpdateDispatch(MobileDispatch dispatch)
        {
            MobileDispatch updatedDispatch = FindDispatch(dispatch.Dispatch, dispatch.Ctr);

            if (updatedDispatch != null)
            {
                updatedDispatch.AcceptanceSignatureContractLabel = dispatch.AcceptanceSignatureContractLabel;
                updatedDispatch.AcceptanceSignatureContractText = dispatch.AcceptanceSignatureContractText;
                updatedDispatch.Add1 = dispatch.Add1;
                updatedDispatch.Add2 = dispatch.Add2;
                updatedDispatch.Agreement = dispatch.Agreement;
                updatedDispatch.AuthorizationSignatureContractLabel = dispatch.AuthorizationSignatureContractLabel;
                updatedDispatch.AuthorizationSignatureContractText = dispatch.AuthorizationSignatureContractText;
                updatedDispatch.BillingAdd1 = dispatch.BillingAdd1;
                updatedDispatch.BillingAdd2 = dispatch.BillingAdd2;
                updatedDispatch.BillingCity = dispatch.BillingCity;
                updatedDispatch.BillingEmail = dispatch.BillingEmail;
                updatedDispatch.BillingLocName = dispatch.BillingLocName;
                updatedDispatch.BillingState = dispatch.BillingState;
                updatedDispatch.BillingZip = dispatch.BillingZip;
                updatedDispatch.CalledInBy = dispatch.CalledInBy;
                updatedDispatch.City = dispatch.City;
                updatedDispatch.Complaint1 = dispatch.Complaint1;
                updatedDispatch.Complaint2 = dispatch.Complaint2;
                updatedDispatch.Complaint3 = dispatch.Complaint3;
                updatedDispatch.Complaint4 = dispatch.Complaint4;
                updatedDispatch.Contact1 = dispatch.Contact1;
                updatedDispatch.Contact2 = dispatch.Contact2;
                updatedDispatch.Contact3 = dispatch.Contact3;
                updatedDispatch.Contact4 = dispatch.Contact4;
                updatedDispatch.Contact5 = dispatch.Contact5;
                updatedDispatch.Contact6 = dispatch.Contact6;
                updatedDispatch.CustNo = dispatch.CustNo;
                updatedDispatch.DefaultInvoiceEmail = dispatch.DefaultInvoiceEmail;
                updatedDispatch.Directions = dispatch.Directions;
                updatedDispatch.Discount = dispatch.Discount;
                updatedDispatch.DispatchNotes = dispatch.DispatchNotes;
                updatedDispatch.Email1 = dispatch.Email1;
                updatedDispatch.Email2 = dispatch.Email2;
                updatedDispatch.Email3 = dispatch.Email3;
                updatedDispatch.Email4 = dispatch.Email4;
                updatedDispatch.Email5 = dispatch.Email5;
                updatedDispatch.Email6 = dispatch.Email6;
                updatedDispatch.EmailInvoice = dispatch.EmailInvoice;
                updatedDispatch.FirstName = dispatch.FirstName;
                updatedDispatch.GSTPSTTax = dispatch.GSTPSTTax;
                updatedDispatch.HelperRate = dispatch.HelperRate;
                updatedDispatch.LaborRate = dispatch.LaborRate;
                updatedDispatch.LastName = dispatch.LastName;
                updatedDispatch.LocationNotes = dispatch.LocationNotes;
                updatedDispatch.LocName = dispatch.LocName;
                updatedDispatch.LocNo = dispatch.LocNo;
                updatedDispatch.Phone1 = dispatch.Phone1;
                updatedDispatch.Phone2 = dispatch.Phone2;
                updatedDispatch.Phone3 = dispatch.Phone3;
                updatedDispatch.Phone4 = dispatch.Phone4;
                updatedDispatch.Phone5 = dispatch.Phone5;
                updatedDispatch.Phone6 = dispatch.Phone6;
                updatedDispatch.Piggy = dispatch.Piggy;
                updatedDispatch.PO = dispatch.PO;
                updatedDispatch.Prepayment = dispatch.Prepayment;
                updatedDispatch.PriceCode = dispatch.PriceCode;
                updatedDispatch.Priority = dispatch.Priority;
                updatedDispatch.PriorityColor = dispatch.PriorityColor;
                updatedDispatch.PromDate = dispatch.PromDate;
                updatedDispatch.PromTime = dispatch.PromTime;
                updatedDispatch.RoundFlatRate = dispatch.RoundFlatRate;
                updatedDispatch.State = dispatch.State;
                updatedDispatch.Terms = dispatch.Terms;
                updatedDispatch.Warehouse = dispatch.Warehouse;
                updatedDispatch.Zip = dispatch.Zip;

                // Cleared and refilled so the held list ends with the copy's entries, in the
                // copy's order.
                updatedDispatch.AttachedDocuments.Clear();

                foreach (AttachedDocumentEntry doc in dispatch.AttachedDocuments)
                {
                    updatedDispatch.AttachedDocuments.Add(doc);
                }
            }
        }
    }


}
