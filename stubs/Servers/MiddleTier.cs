// Stands in for the middle-tier server: answers the "escmsg" messages NorlaVo's HttpWebClientTransaction posts, from the state.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SolveTia;
using SolveTia.Models;

namespace Servers
{
    public class Refusal : Exception
    {
        public Refusal(string code) : base(code) { }
    }

    public class Req
    {
        public XElement Msg;
        public string this[string name] => (string)Msg.Element(name) ?? "";
        public T Params<T>() => Xml.De<T>(this["Params"]);
        public T Child<T>(string root) => Xml.De<T>(Msg.Element(root) ?? throw new Refusal("Missing " + root));
    }

    public static partial class MiddleTier
    {
        static Seed D => State.D;

        static readonly Dictionary<string, Func<Req, object>> Actions = new Dictionary<string, Func<Req, object>>
        {
            ["MobileLoginRequest"] = Login,
            ["MobileSettingsRequest"] = Settings,
            ["MobileDispatchScheduleRequest"] = Schedule,
            ["MobileDispatchDetailsRequest"] = r => Details(Find(r["DispatchNo"])),
            ["MobileDispatchRequest"] = LoadDispatch,
            ["MobileDispatchListRequest"] = r => OpenLines(r["Tech"]).Select(x => ToMobile(x.Item1, x.Item2)).ToList(),
            ["ListDispatchRequest"] = Timesheet,
            ["CreateDispatchReq"] = CreateDispatch,
            ["DispatchUpdateReq"] = UpdateDispatch,
            ["MobileRemoveTechFromDispatchRequest"] = r => { var l = Line(Find(r["DispatchNo"]), r["Counter"]); l.Tech = ""; l.SentToMobile = false; return null; },
            ["DispatchNotesUpdateReq"] = r => { var d = Find(r["Dispatch"]); AddNotes(d, r["Notes"]); return new XElement("UpdatedNotes", d.Notes); },
            ["DispatchMobileChangesReq"] = MobileChanges,
            ["MobileCustomerLocationSearchRequest"] = Search,
            ["MobileCustomerDetailsRequest"] = r => Xml.Clone(CustomerAt(r["CustNo"], r["LocNo"])),
            ["MobileCustomerBundleRequest"] = Bundle,
            ["CreateCustomerRequest"] = CreateCustomer,
            ["MobileCustomerModifyRequest"] = ModifyCustomer,
            ["MobileCustomerLocationModifyRequest"] = ModifyLocation,
            ["MobileAgreementsListRequest"] = r => D.Agreements.Where(a => a.CustNo == r["CustNo"] && a.LocNo == r["LocNo"]).ToList(),
            ["MobileAgreementLoadRequest"] = r => Agreement(r["CustNo"], r["LocNo"], r["Agreement"]),
            ["MobileAgreementHasActiveRequest"] = r => new XElement("ActiveAgreement", D.Agreements.Any(a => a.CustNo == r["CustNo"] && a.LocNo == r["LocNo"] && a.Active)),
            ["MobileAgreementAddRequest"] = r => { var a = r.Params<AgreementModel>(); CustomerAt(a.CustNo, a.LocNo); return Add(D.Agreements, a, x => x.Agreement, (x, n) => x.Agreement = n, x => x.CustNo == a.CustNo, 1); },
            ["MobileAgreementModifyRequest"] = r => { var a = r.Params<AgreementModel>(); Replace(D.Agreements, Agreement(a.CustNo, a.LocNo, a.Agreement), a); return null; },
            ["MobileEquipmentByCustomerRequest"] = r => EquipmentAt(r["CustNo"], r["LocNo"]).ToList(),
            ["MobileEquipmentLoadRequest"] = r => Equipment(r["CustNo"], r["LocNo"], r["Counter"]),
            ["MobileEquipmentAddRequest"] = r => { var e = r.Params<EquipmentModel>(); return Add(D.Equipment, e, x => x.Counter, (x, n) => x.Counter = n, x => x.CustNo == e.CustNo && x.LocNo == e.LocNo, 1); },
            ["MobileEquipmentModifyRequest"] = r => { var e = r.Params<EquipmentModel>(); Replace(D.Equipment, Equipment(e.CustNo, e.LocNo, string.IsNullOrEmpty(e.OriginalCounter) ? e.Counter : e.OriginalCounter), e); return null; },
            ["EquipmentListReq"] = r => new XElement("Equipment", EquipmentAt(r["CustNo"], r["LocNo"]).Select(EquipXml)),
            ["AddEquipmentInfoRequest"] = r => new object[] {
                new XElement("Mfgs", D.Mfgs.Select(m => new XElement("Mfg", m))),
                new XElement("EqTypes", D.EqTypes.Select(m => new XElement("EqType", m))),
                new XElement("Locs", D.Locs.Select(m => new XElement("Loc", m))),
                new XElement("Fields", D.Fields.Select(f => new XElement("Field", new XElement("FldNum", f.Num), new XElement("FldLabel", f.Label),
                    f.Items.Select((s, i) => new XElement("List" + (i + 1), s))))) },
            ["MobileAttachedDocumentsByCustomerRequest"] = r => D.Documents.Where(d => d.CustNo == r["CustNo"] && d.LocNo == r["LocNo"]).Select(WithoutContent).ToList(),
            ["MobileAttachedDocumentLoadRequest"] = r => Document(r["ID"]),
            ["MobileAttachedDocumentAddRequest"] = r => Add(D.Documents, r.Params<AttachedDocumentModel>(), d => d.ID, (d, n) => d.ID = n, d => true, 1),
            ["MobileAttachedDocumentModifyRequest"] = r => { var d = r.Params<AttachedDocumentModel>(); Replace(D.Documents, Document(d.ID), d); return null; },
            ["AttachedDocumentRequest"] = r => Content(Document(r["ID"])),
            ["AttachedDocumentsListRequest"] = r => new XElement("AttachedDocuments", D.Documents
                .Where(d => r["DispatchNo"] != "" ? d.Dispatch == r["DispatchNo"] : d.CustNo == r["CustNo"] && d.LocNo == r["LocNo"])
                .Select(d => new XElement("AttachedDocument", new XElement("ID", d.ID), new XElement("Name", d.Name)))),
            ["AttachImageRequest"] = AttachImage,
            ["MobileHistoryListRequest"] = HistoryList,
            ["MobileHistoryDetailsRequest"] = r => D.History.Where(h => h.Invoice == r["InvoiceNo"]).ToList(),
            ["MobileInvoiceDetailsRequest"] = r => Invoice(r["InvoiceNo"]),
            ["MobileQuoteDetailsRequest"] = r => Quote(r["QuoteNo"]),
            ["MobilePreAddQuoteRequest"] = PreAddQuote,
            ["MobileAddQuoteRequest"] = r => SaveQuote(r.Child<MobileQuote>("MobileQuote"), true),
            ["MobileUpdateQuoteRequest"] = r => SaveQuote(r.Child<MobileQuote>("MobileQuote"), false),
            ["MobileViewQuoteRequest"] = r => Content(Render(Quote(r["InvoiceNo"]), "Quote")),
            ["MobileViewInvoiceRequest"] = r => Content(Render(InvoiceFor(r["DispatchNo"], r["InvoiceNo"]), "Invoice")),
            ["EmailMobileQuoteRequest"] = r => Mail("quote " + Quote(r["InvoiceNo"]).Invoice, r),
            ["EmailMobileInvoiceRequest"] = r => Mail("invoice " + InvoiceFor(r["DispatchNo"], r["InvoiceNo"]).Invoice, r),
            ["MobileInvoiceInfoRequest"] = InvoiceInfo,
            ["AssignInvoiceNumberRequest"] = r => new XElement("Invoice", AssignInvoice(Find(r["DispatchNo"]))),
            ["MobileInventorySearchRequest"] = r => D.Inventory.Where(i => Has(r["SearchTerm"], i.ItemID, i.Name, i.Description, i.Mfg, i.Model)).ToList(),
            ["MobileBatchInventorySearchRequest"] = BatchInventory,
            ["GetMappingDataRequest"] = MappingData,
            ["GetTechMappingDataRequest"] = TechMappingData,
            ["SendTextMessageReq"] = r => { State.Record("message", r["User"], r["Priority"] + " " + r["Subject"] + ": " + r["Body"]); return null; },
            ["GPSLocationPostback"] = Gps,
        };

        public static Reply Handle(NameValueCollection headers, string body)
        {
            string server = headers["ToServerID"] ?? "";
            if (!State.Serves(server))
                return Reply.Text(503, "Connection Server " + server + " is not connected.");
            var msg = XElement.Parse(body);
            string action = (string)msg.Attribute("action") ?? "";
            string result = "Success";
            object content = null;
            try
            {
                Func<Req, object> handler;
                if (!Actions.TryGetValue(action, out handler))
                    throw new Refusal("NotEnabled");
                string user = (string)msg.Element("UserName");
                if (action != "MobileLoginRequest" && !string.IsNullOrEmpty(user) && !D.Users.Any(u => Same(u.Name, user)))
                    throw new Refusal("InvalidUser");
                content = ToXml(handler(new Req { Msg = msg }));
            }
            catch (Refusal r)
            {
                result = r.Message;
            }
            var reply = new XElement("envelope", new XAttribute("ClientVersion", D.ClientVersion),
                new XElement("escmsg", new XAttribute("action", headers["WaitFor"] ?? action.Replace("Request", "Response")), content, new XElement("Result", result)));
            return new Reply { Body = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + reply.ToString(SaveOptions.DisableFormatting) };
        }

        static object ToXml(object o)
        {
            if (o == null || o is XElement || o is object[]) return o;
            return Xml.Ser(o);
        }

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        static bool Has(string query, params string[] fields) =>
            string.IsNullOrWhiteSpace(query) || fields.Any(f => f != null && f.IndexOf(query.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);

        static T Found<T>(T o, string what) where T : class => o ?? throw new Refusal(what + " was not found");

        static T Add<T>(List<T> list, T item, Func<T, string> key, Action<T, string> setKey, Func<T, bool> scope, int first)
        {
            if (string.IsNullOrEmpty(key(item)))
                setKey(item, State.Next(list.Where(scope).Select(key), first));
            list.Add(item);
            return item;
        }

        static void Replace<T>(List<T> list, T old, T item) => list[list.IndexOf(old)] = item;

        // ---- login and settings ----

        static object Login(Req r)
        {
            var aes = new EncryptStringAES();
            var u = D.Users.FirstOrDefault(x => new[] { x.Name, x.Name.ToUpperInvariant(), x.Name.ToLowerInvariant() }.Any(n => aes.Encrypt(n) == r["User"]));
            if (u == null) throw new Refusal("InvalidUser");
            if (aes.Encrypt(u.Password) != r["Password"]) throw new Refusal("BadPassword");
            if (!u.Permitted) throw new Refusal("NotPermitted");
            if (string.IsNullOrEmpty(u.Tech)) throw new Refusal("NoAssociatedTech");
            return new XElement("TechID", u.Tech);
        }

        static object Settings(Req r)
        {
            var c = r.Params<MobileSettingsCriteriaModel>();
            var s = Xml.Clone(D.Settings);
            if (!c.IncludeTechs) s.Technicians.Clear();
            if (!c.IncludePriorities) s.Priorities.Clear();
            if (!c.IncludeTasks) s.Tasks.Clear();
            return s;
        }

        // ---- customers ----

        static CustomerModel CustomerAt(string custNo, string locNo)
        {
            Found(State.Location(custNo, locNo), "Customer " + custNo + " location " + locNo);
            return State.Customer(custNo);
        }

        static object Search(Req r) =>
            (from c in D.Customers
             from l in c.Locations
             let contact = l.Contacts.FirstOrDefault()
             where Has(r["Query"], c.CustNo, c.FirstName, c.LastName, l.Name, Addr(l.Address), contact?.Name, contact?.Number)
                || c.Phones.Any(p => Has(r["Query"], p.Number))
             select new CustomerLocationListModel { CustNo = c.CustNo, LocNo = l.LocNo, Name = l.Name, Address = Addr(l.Address), Contact = contact?.Name ?? "", Phone = contact?.Number ?? "" }).ToList();

        static string Addr(AddressModel a) => a == null ? "" : string.Join(", ", new[] { a.Address1, a.Address2, a.City, (a.State + " " + a.Zip).Trim() }.Where(s => !string.IsNullOrWhiteSpace(s)));

        static object Bundle(Req r)
        {
            var c = Xml.Clone(CustomerAt(r["CustNo"], r["LocNo"]));
            var l = c.Locations.First(x => x.LocNo == r["LocNo"]);
            return new CustomerLocationBundleModel
            {
                Customer = c,
                CreditRating = c.CreditRatingObject,
                Priority = D.Settings.Priorities.FirstOrDefault(p => p.Name == c.DefaultPriority),
                Terms = new TermsModel { TermID = c.Terms, Name = c.Terms },
                LaborRate = new CustomerLocationLaborRateModel { ID = l.LaborRateID, Name = l.LaborRateID, LaborRate = l.LaborRate, HelperRate = l.HelperRate },
                TaxCode = D.TaxCodes.FirstOrDefault(t => t.Name == l.TaxCode),
            };
        }

        static object CreateCustomer(Req r)
        {
            if (r["LastName"] == "" && r["FirstName"] == "") throw new Refusal("A customer needs a name");
            var address = new AddressModel { Address1 = r["Address1"], Address2 = r["Address2"], City = r["City"], State = r["State"], Zip = r["Zip"] };
            var c = new CustomerModel
            {
                CustNo = State.Next(D.Customers.Select(x => x.CustNo), 1000),
                FirstName = r["FirstName"],
                LastName = r["LastName"],
                FullName = (r["FirstName"] + " " + r["LastName"]).Trim(),
                Address = address,
                Terms = "Net 30",
                DateAdded = DateTime.Now,
                Phones = new List<CustomerPhoneModel> { new CustomerPhoneModel { Label = "Phone", Number = r["Phone"] } },
            };
            c.Locations.Add(new CustomerLocationModel
            {
                CustNo = c.CustNo,
                LocNo = "1",
                Name = r["FirstName"] == "" ? r["LastName"] : r["LastName"] + ", " + r["FirstName"],
                Address = Xml.Clone(address),
                TaxCode = D.TaxCodes.Select(t => t.Name).FirstOrDefault() ?? "",
                Latitude = r["Latitude"] == "" ? 0 : int.Parse(r["Latitude"]),
                Longitude = r["Longitude"] == "" ? 0 : int.Parse(r["Longitude"]),
                Contacts = new List<CustomerLocationContactModel> { new CustomerLocationContactModel { Name = (r["FirstName"] + " " + r["LastName"]).Trim(), Number = r["Phone"], Email = r["Email"], EmailTasks = 0xFF } },
            });
            D.Customers.Add(c);
            return new object[] { new XElement("CustNo", c.CustNo), new XElement("LocNo", "1") };
        }

        static object ModifyCustomer(Req r)
        {
            var c = r.Params<CustomerModel>();
            var old = Found(State.Customer(c.CustNo), "Customer " + c.CustNo);
            if (c.Locations.Count == 0) c.Locations = old.Locations;
            Replace(D.Customers, old, c);
            return null;
        }

        static object ModifyLocation(Req r)
        {
            var l = r.Params<CustomerLocationModel>();
            var c = Found(State.Customer(l.CustNo), "Customer " + l.CustNo);
            l.Contacts.RemoveAll(x => x.OperationState == BaseModel.OperationStateEnum.Delete || x.IsEmpty());
            var old = c.Locations.FirstOrDefault(x => x.LocNo == l.LocNo);
            if (old == null) c.Locations.Add(l); else Replace(c.Locations, old, l);
            return null;
        }

        // ---- agreements, equipment, documents ----

        static AgreementModel Agreement(string custNo, string locNo, string no) =>
            Found(D.Agreements.FirstOrDefault(a => a.CustNo == custNo && a.LocNo == locNo && a.Agreement == no), "Agreement " + no);

        static IEnumerable<EquipmentModel> EquipmentAt(string custNo, string locNo) => D.Equipment.Where(e => e.CustNo == custNo && e.LocNo == locNo);

        static EquipmentModel Equipment(string custNo, string locNo, string counter) =>
            Found(EquipmentAt(custNo, locNo).FirstOrDefault(e => e.Counter == counter), "Equipment " + counter);

        static XElement EquipXml(EquipmentModel e) => new XElement("Equip",
            new XElement("Attached", false), new XElement("Counter", e.Counter), new XElement("SortCode", e.SortCode), new XElement("Source", e.Source),
            new XElement("Invoice", e.Invoice), new XElement("ID", e.ID), new XElement("Master", e.Master), new XElement("Code", e.Code),
            new XElement("EqType", e.EquipmentType), new XElement("EquipLoc", e.EquipLoc), new XElement("Install", e.Install?.ToShortDateString()),
            new XElement("Mfg", e.Mfg), new XElement("Model", e.Model), new XElement("Notes", e.Notes), new XElement("SerAgrNo", e.Agreement),
            new XElement("Serial", e.Serial), new XElement("Warranty", e.Warranty?.ToShortDateString()),
            new XElement("Custom1", e.Custom1), new XElement("Custom2", e.Custom2), new XElement("Custom3", e.Custom3), new XElement("Custom4", e.Custom4),
            new XElement("Custom5", e.Custom5), new XElement("Custom6", e.Custom6), new XElement("Custom7", e.Custom7), new XElement("Custom8", e.Custom8));

        static AttachedDocumentModel Document(string id) => Found(D.Documents.FirstOrDefault(d => d.ID == id), "Document " + id);

        static AttachedDocumentModel WithoutContent(AttachedDocumentModel d)
        {
            var c = Xml.Clone(d);
            c.Document = null;
            return c;
        }

        static XElement Content(AttachedDocumentModel d) =>
            new XElement("AttachedDocument", new XElement("Extension", d.Extension), new XElement("Document", Convert.ToBase64String(d.Document ?? new byte[0])));

        static object AttachImage(Req r)
        {
            var d = Find(r["DispatchNo"]);
            var name = r["ImageName"];
            var dot = name.LastIndexOf('.');
            D.Documents.Add(new AttachedDocumentModel
            {
                ID = State.Next(D.Documents.Select(x => x.ID), 1),
                Name = name,
                Extension = dot >= 0 ? name.Substring(dot + 1) : "jpg",
                AddedBy = r["User"],
                DateAdded = DateTime.Now,
                Source = AttachedDocumentModel.SourceEnum.Dispatch,
                Document = Convert.FromBase64String(r["Image"]),
                CustNo = d.CustNo,
                LocNo = d.LocNo,
                Dispatch = d.No,
            });
            return null;
        }

        // ---- history, invoices, quotes ----

        static object HistoryList(Req r)
        {
            string cust = r["CustNo"], loc = r["LocNo"];
            var items = new List<HistoryItemModel>();
            foreach (var g in D.History.GroupBy(h => h.Invoice))
            {
                var inv = D.Invoices.FirstOrDefault(i => i.Invoice == g.Key);
                if (inv != null && inv.CustNo == cust && inv.LocNo == loc)
                    items.Add(new HistoryItemModel { Key = g.Key, RecordType = HistoryItemModel.RecordTypeEnum.Dispatch, RecordDate = State.ParseDate(g.First().InvDate), Name = g.First().Description });
            }
            items.AddRange(D.Invoices.Where(i => i.CustNo == cust && i.LocNo == loc).Select(i =>
                new HistoryItemModel { Key = i.Invoice, RecordType = PastDue(i) ? HistoryItemModel.RecordTypeEnum.PastDueInvoice : HistoryItemModel.RecordTypeEnum.Invoice, RecordDate = State.ParseDate(i.PromDate), Name = "Invoice " + i.Invoice }));
            items.AddRange(D.Quotes.Where(q => q.CustNo == cust && q.LocNo == loc).Select(q =>
                new HistoryItemModel { Key = q.Invoice, RecordType = HistoryItemModel.RecordTypeEnum.Quote, RecordDate = State.ParseDate(q.PromDate), Name = "Quote " + q.Invoice }));
            items.AddRange(from d in D.Dispatches where d.CustNo == cust && d.LocNo == loc && d.Lines.Any(l => !State.IsComplete(l.Status))
                           select new HistoryItemModel { Key = d.No, RecordType = HistoryItemModel.RecordTypeEnum.ScheduledDispatch, RecordDate = d.Lines.Min(l => l.Scheduled), Name = "Dispatch " + d.No });
            int block = int.Parse(r["BlockNo"] == "" ? "0" : r["BlockNo"]);
            var page = items.OrderByDescending(i => i.RecordDate).Skip(block * 20).ToList();
            var m = new HistoryModel { More = page.Count > 20 };
            foreach (var i in page.Take(20)) m.Items.Add(i);
            return m;
        }

        // unpaid more than 30 days after its date
        static bool PastDue(MobileInvoice i) =>
            i.SalesTotal + i.SalesTotalTax - i.Payments.Sum(p => p.Amount) > 0.005 && State.ParseDate(i.PromDate) < DateTime.Today.AddDays(-30);

        static MobileInvoice Invoice(string no) => Found(D.Invoices.FirstOrDefault(i => i.Invoice == no), "Invoice " + no);

        static MobileInvoice InvoiceFor(string dispatchNo, string no) =>
            no != "" ? Invoice(no) : Invoice(Find(dispatchNo).Invoice);

        static MobileQuote Quote(string no) => Found(D.Quotes.FirstOrDefault(q => q.Invoice == no), "Quote " + no);

        static int lastNumber;

        static string NewInvoiceNumber()
        {
            lastNumber = Math.Max(lastNumber, int.Parse(State.Next(D.Invoices.Select(i => i.Invoice).Concat(D.Quotes.Select(q => q.Invoice)).Concat(D.Dispatches.Select(d => d.Invoice)), 5000)) - 1) + 1;
            return lastNumber.ToString();
        }

        static object PreAddQuote(Req r)
        {
            var c = CustomerAt(r["CustNo"], r["LocNo"]);
            var l = State.Location(r["CustNo"], r["LocNo"]);
            var t = D.TaxCodes.FirstOrDefault(x => x.Name == l.TaxCode) ?? throw new Refusal("Location " + l.LocNo + " has no tax code");
            var no = NewInvoiceNumber();
            var rates = new[] { t.Rate1, t.Rate2, t.Rate3, t.Rate4, t.Rate5, t.Rate6 };
            var lab = new[] { t.Labor1, t.Labor2, t.Labor3, t.Labor4, t.Labor5, t.Labor6 };
            var mat = new[] { t.Material1, t.Material2, t.Material3, t.Material4, t.Material5, t.Material6 };
            var oth = new[] { t.Other1, t.Other2, t.Other3, t.Other4, t.Other5, t.Other6 };
            var agr = new[] { t.ServAgr1, t.ServAgr2, t.ServAgr3, t.ServAgr4, t.ServAgr5, t.ServAgr6 };
            var x = new List<XElement> {
                new XElement("Invoice", no), new XElement("MWOrder", "Q" + no), new XElement("LaborRate", l.LaborRate), new XElement("HelperRate", l.HelperRate),
                new XElement("PriceCode", c.PriceCode.ToString().Replace("Price", "")), new XElement("Piggy", t.PiggyBacked), new XElement("GSTPSTTax", t.GSTPSTTax) };
            for (int i = 0; i < 6; i++)
                x.AddRange(new[] { new XElement("TaxRate" + (i + 1), rates[i]), new XElement("TaxLab" + (i + 1), lab[i]), new XElement("TaxMat" + (i + 1), mat[i]),
                    new XElement("TaxOther" + (i + 1), oth[i]), new XElement("TaxServAgr" + (i + 1), agr[i]) });
            return x.ToArray<object>();
        }

        static object SaveQuote(MobileQuote q, bool add)
        {
            CustomerAt(q.CustNo, q.LocNo);
            var old = D.Quotes.FirstOrDefault(x => x.Invoice == q.Invoice && !string.IsNullOrEmpty(q.Invoice));
            if (!add && old == null) throw new Refusal("Quote " + q.Invoice + " was not found");
            if (string.IsNullOrEmpty(q.Invoice)) q.Invoice = NewInvoiceNumber();
            if (old == null) D.Quotes.Add(q); else Replace(D.Quotes, old, q);
            return new XElement("Invoice", q.Invoice);
        }

        static AttachedDocumentModel Render(MobileInvoicingBase m, string title)
        {
            var l = State.Location(m.CustNo, m.LocNo);
            var sb = new StringBuilder();
            sb.AppendLine(title + " " + m.Invoice + "    " + m.PromDate);
            sb.AppendLine(D.Settings.CompanyName);
            sb.AppendLine((l?.Name ?? m.LocName) + ", " + Addr(l?.Address));
            foreach (var s in m.Sales)
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,-12} {1,-30} {2,8:0.##} x {3,10:0.00} = {4,10:0.00}", s.Part, s.Description, s.Quan, s.Price, s.Quan * s.Price));
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "Total {0:0.00}  Tax {1:0.00}", m.Sales.Sum(s => s.Quan * s.Price), m.SalesTotalTax));
            return new AttachedDocumentModel { Extension = "txt", Document = Encoding.UTF8.GetBytes(sb.ToString()) };
        }

        static object Mail(string what, Req r)
        {
            if (!r["Email"].Contains("@")) throw new Refusal("Not a valid e-mail address: " + r["Email"]);
            State.Record("email", r["Tech"], what + " to " + r["Email"] + ": " + r["Subject"]);
            return null;
        }

        static string AssignInvoice(Disp d)
        {
            if (d.Invoice == "") d.Invoice = NewInvoiceNumber();
            return d.Invoice;
        }

        static object InvoiceInfo(Req r)
        {
            var d = Find(r["Dispatch"]);
            var hours = d.Lines.Sum(l => l.Minutes) / 60.0m;
            return new object[] { new XElement("TotalLaborHours", hours), new XElement("TotalOTHours", 0),
                new XElement("Invoice", r["GetInvoiceNum"].Equals("true", StringComparison.OrdinalIgnoreCase) ? AssignInvoice(d) : d.Invoice) };
        }

        static object BatchInventory(Req r)
        {
            var sales = r.Child<List<SaleEntry>>("ArrayOfSaleEntry");
            foreach (var s in sales)
            {
                var i = D.Inventory.FirstOrDefault(x => Same(x.ItemID, s.Part));
                s.NotFound = i == null;
                if (i == null) continue;
                s.Description = i.Description;
                s.Price = s.PriceFromInventory = (double)i.Price;
                s.Taxable = i.Taxable;
                s.Amount = s.Quan * s.Price;
            }
            return sales;
        }
    }
}
