// Stands in for the servers' data: the in-memory state of the stand-in servers, seeded from seed.xml (dates relative to today).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SolveTia;
using SolveTia.Models;

namespace Servers
{
    public class User
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Password;
        [XmlAttribute] public string Tech;
        [XmlAttribute] public bool Permitted = true;
    }

    public class Line
    {
        [XmlAttribute] public string Counter;
        [XmlAttribute] public string Tech = "";
        [XmlAttribute] public string Status = "";
        [XmlAttribute] public string Task = "";
        [XmlAttribute] public int Day;           // days from today (seed only)
        [XmlAttribute] public string Time = "08:00";
        [XmlAttribute] public int Minutes = 60;
        [XmlAttribute] public bool SentToMobile;
        [XmlIgnore] public DateTime Scheduled;
    }

    public class Disp
    {
        [XmlAttribute] public string No;
        [XmlAttribute] public string CustNo;
        [XmlAttribute] public string LocNo;
        [XmlAttribute] public string Priority = "";
        [XmlAttribute] public string CalledInBy = "";
        [XmlAttribute] public string ReceivedBy = "";
        [XmlAttribute] public string PO = "";
        [XmlAttribute] public string Invoice = "";
        public string Notes = "";
        public List<Line> Lines = new List<Line>();
    }

    public class Field
    {
        [XmlAttribute] public int Num;
        [XmlAttribute] public string Label;
        [XmlElement("Item")] public List<string> Items = new List<string>();
    }

    public class PriorityColor
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Color;
    }

    public class Message
    {
        [XmlAttribute] public string Kind;
        [XmlAttribute] public string From;
        public string Text;
    }

    [XmlRoot("Seed")]
    public class Seed
    {
        [XmlAttribute] public string ServerID;
        [XmlAttribute] public string DemoServerID;   // the app's sample account ("Open sample") is served from the same state
        [XmlAttribute] public string ClientVersion;
        public List<User> Users = new List<User>();
        public MobileSettings Settings = new MobileSettings();
        [XmlArrayItem("Priority")] public List<PriorityColor> PriorityColors = new List<PriorityColor>();
        public List<TaxCodeModel> TaxCodes = new List<TaxCodeModel>();
        public List<CustomerModel> Customers = new List<CustomerModel>();
        public List<Disp> Dispatches = new List<Disp>();
        public List<EquipmentModel> Equipment = new List<EquipmentModel>();
        public List<AgreementModel> Agreements = new List<AgreementModel>();
        public List<HistoryEntry> History = new List<HistoryEntry>();
        public List<MobileInvoice> Invoices = new List<MobileInvoice>();
        public List<MobileQuote> Quotes = new List<MobileQuote>();
        public List<AttachedDocumentModel> Documents = new List<AttachedDocumentModel>();
        public List<InventoryItemListModel> Inventory = new List<InventoryItemListModel>();
        [XmlArrayItem("Mfg")] public List<string> Mfgs = new List<string>();
        [XmlArrayItem("EqType")] public List<string> EqTypes = new List<string>();
        [XmlArrayItem("Loc")] public List<string> Locs = new List<string>();
        public List<Field> Fields = new List<Field>();
        public List<Message> Log = new List<Message>();   // feedback, e-mails, text messages, GPS points, payments
        [XmlIgnore] public Dictionary<string, GeoLocationModel> LastGps = new Dictionary<string, GeoLocationModel>();   // each tech's last GPS point
    }

    public static class State
    {
        public static readonly object Lock = new object();
        public static Seed D;

        public static void Load(string file)
        {
            var names = new XmlAttributeOverrides();   // two model enums share the name SourceEnum
            names.Add(typeof(AttachedDocumentModel.SourceEnum), new XmlAttributes { XmlType = new XmlTypeAttribute("DocumentSource") });
            using (var r = File.OpenText(file))
                D = (Seed)new XmlSerializer(typeof(Seed), names).Deserialize(r);
            foreach (var l in D.Dispatches.SelectMany(d => d.Lines))
                l.Scheduled = DateTime.Today.AddDays(l.Day) + TimeSpan.Parse(l.Time, CultureInfo.InvariantCulture);
        }

        public static string Next(IEnumerable<string> numbers, int first)
        {
            int n = first;
            foreach (var s in numbers) { int v; if (int.TryParse(s, out v) && v >= n) n = v + 1; }
            return n.ToString();
        }

        public static void Record(string kind, string from, string text)
        {
            D.Log.Add(new Message { Kind = kind, From = from, Text = text });
            Console.WriteLine(kind + " from " + from + ": " + text);
        }

        public static bool Serves(string serverID) => !string.IsNullOrEmpty(serverID) && (serverID == D.ServerID || serverID == D.DemoServerID);

        public static CustomerModel Customer(string custNo) => D.Customers.FirstOrDefault(c => c.CustNo == custNo);

        public static CustomerLocationModel Location(string custNo, string locNo) =>
            Customer(custNo)?.Locations.FirstOrDefault(l => l.LocNo == locNo);

        public static Disp Dispatch(string no) => D.Dispatches.FirstOrDefault(d => d.No == no);

        public static string TechName(string tech) => D.Settings.Technicians.FirstOrDefault(t => t.Number == tech)?.Name ?? "";

        public static bool IsComplete(string status) => D.Settings.StatusCodes.Any(s => s.Complete && string.Equals(s.Name, status, StringComparison.OrdinalIgnoreCase));

        public static DateTime ParseDate(string s)
        {
            DateTime d;
            foreach (var c in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture, new CultureInfo("en-US") })
                if (DateTime.TryParse(s, c, DateTimeStyles.None, out d)) return d;
            return DateTime.MinValue;
        }
    }
}
