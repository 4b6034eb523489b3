// Stands in for the middle-tier server's dispatch, schedule, timesheet, map and GPS actions, answered from the state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolveTia;
using SolveTia.Models;

namespace Servers
{
    public static partial class MiddleTier
    {
        static Disp Find(string no) => Found(State.Dispatch(no), "Dispatch " + no);

        static Line Line(Disp d, string counter) => Found(d.Lines.FirstOrDefault(l => l.Counter == counter), "Dispatch " + d.No + " line " + counter);

        static string Place(Disp d) => State.Location(d.CustNo, d.LocNo)?.Name ?? "";

        static void AddNotes(Disp d, string notes)
        {
            if (!string.IsNullOrWhiteSpace(notes))
                d.Notes = (d.Notes + Environment.NewLine + notes).Trim();
        }

        static DispatchScheduleItemModel.StatusIconEnum Icon(string status)
        {
            DispatchScheduleItemModel.StatusIconEnum icon;
            if (Enum.TryParse(status.Replace(" ", ""), true, out icon)) return icon;
            return State.IsComplete(status) ? DispatchScheduleItemModel.StatusIconEnum.Completed : DispatchScheduleItemModel.StatusIconEnum.None;
        }

        static object Schedule(Req r)
        {
            var c = r.Params<DispatchScheduleListCriteria>();
            var techs = c.TechIDList?.Count > 0 ? c.TechIDList : D.Settings.Technicians.Select(t => t.Number).ToList();
            var lines = (from d in D.Dispatches
                         from l in d.Lines
                         where (c.DateLBound == DateTime.MinValue || l.Scheduled.Date == c.DateLBound.Date) && !(c.OnlyOpenDispatches && State.IsComplete(l.Status))
                         orderby l.Scheduled
                         select Tuple.Create(d, l)).ToList();
            var m = new DispatchScheduleModel();
            foreach (var id in new[] { "0000" }.Concat(techs))
            {
                var col = new DispatchScheduleColumnModel
                {
                    ID = id,
                    Name = id == "0000" ? "Unassigned" : State.TechName(id),
                    ColumnType = id == "0000" ? DispatchScheduleColumnModel.ColumnTypeEnum.Unassigned : DispatchScheduleColumnModel.ColumnTypeEnum.Assigned,
                };
                var mine = lines.Where(x => x.Item2.Tech == (id == "0000" ? "" : id)).Skip(Math.Max(0, c.BeginRow - 1));
                foreach (var x in c.RowsToReturn > 0 ? mine.Take(c.RowsToReturn) : mine)
                    col.Items.Add(new DispatchScheduleItemModel
                    {
                        ID = x.Item1.No,
                        EntryID = x.Item2.Counter,
                        Name = Place(x.Item1),
                        ItemType = DispatchScheduleItemModel.ItemTypeEnum.dispatch,
                        StatusIcon = Icon(x.Item2.Status),
                        StartDateTime = x.Item2.Scheduled,
                        EndDateTime = x.Item2.Scheduled.AddMinutes(x.Item2.Minutes),
                        Color = D.PriorityColors.FirstOrDefault(p => p.Name == x.Item1.Priority)?.Color ?? 0,
                    });
                m.Columns.Add(col);
            }
            return m;
        }

        static DispatchModel Details(Disp d) => new DispatchModel
        {
            DispatchNo = d.No,
            CustNo = d.CustNo,
            LocNo = d.LocNo,
            Invoice = d.Invoice,
            Notes = d.Notes,
            TaskNo = d.Lines.Select(l => l.Task).FirstOrDefault() ?? "",
            Customer = Xml.Clone(State.Customer(d.CustNo)),
            ServiceLocation = Xml.Clone(State.Location(d.CustNo, d.LocNo)),
            TotalEstimatedTime = d.Lines.Sum(l => l.Minutes),
            Tasks = d.Lines.Select(l => new DispatchTaskModel
            {
                EntryID = l.Counter,
                Task = l.Task,
                TaskName = D.Settings.Tasks.FirstOrDefault(t => t.Name == l.Task)?.Description ?? l.Task,
                Tech = l.Tech,
                TechName = State.TechName(l.Tech),
                Status = l.Status,
                Scheduled = l.Scheduled,
                EstimatedToComplete = l.Minutes,
                SentToMobile = l.SentToMobile,
            }).ToList(),
        };

        static object LoadDispatch(Req r)
        {
            var d = Find(r["Dispatch"]);
            var l = Line(d, r["Counter"]);
            if (!r["Readonly"].Equals("true", StringComparison.OrdinalIgnoreCase))
                l.SentToMobile = true;
            var m = ToMobile(d, l);
            m.IsDownloaded = l.SentToMobile;
            int max;
            if (int.TryParse(r["MaxNotesLength"], out max) && max > 0 && m.DispatchNotes.Length > max)
                m.DispatchNotes = m.DispatchNotes.Substring(0, max);
            return m;
        }

        static MobileDispatch ToMobile(Disp d, Line l)
        {
            var c = State.Customer(d.CustNo);
            var loc = State.Location(d.CustNo, d.LocNo);
            var a = loc.Address ?? new AddressModel();
            var m = new MobileDispatch
            {
                Dispatch = d.No, Ctr = l.Counter, CustNo = d.CustNo, LocNo = d.LocNo, LocName = loc.Name, FirstName = c.FirstName, LastName = c.LastName,
                Add1 = a.Address1, Add2 = a.Address2, City = a.City, State = a.State, Zip = a.Zip, TechID = l.Tech, Status = l.Status, Priority = d.Priority,
                CalledInBy = d.CalledInBy, PO = d.PO, Invoice = d.Invoice, Terms = c.Terms, Complaint1 = l.Task, DispatchNotes = d.Notes, LocationNotes = loc.Notes ?? "",
                PromDate = l.Scheduled.ToShortDateString(), PromTime = l.Scheduled.ToShortTimeString(), LaborRate = (double)loc.LaborRate, HelperRate = (double)loc.HelperRate,
                Complete = State.IsComplete(l.Status),
            };
            var k = loc.Contacts;
            if (k.Count > 0) { m.Contact1 = k[0].Name; m.Phone1 = k[0].Number; m.Email1 = k[0].Email; }
            if (k.Count > 1) { m.Contact2 = k[1].Name; m.Phone2 = k[1].Number; m.Email2 = k[1].Email; }
            if (k.Count > 2) { m.Contact3 = k[2].Name; m.Phone3 = k[2].Number; m.Email3 = k[2].Email; }
            foreach (var doc in D.Documents.Where(x => x.Dispatch == d.No))
                m.AttachedDocuments.Add(new AttachedDocumentEntry { ID = doc.ID, Name = doc.Name });
            foreach (var e in EquipmentAt(d.CustNo, d.LocNo))
                m.Equipment.Add(new EquipmentEntry { Counter = e.Counter, Mfg = e.Mfg, Model = e.Model, Serial = e.Serial, Install = e.Install?.ToShortDateString(),
                    Warranty = e.Warranty?.ToShortDateString(), EquipLoc = e.EquipLoc, EqType = e.EquipmentType, SerAgrNo = e.Agreement, Notes = e.Notes, ID = e.ID });
            foreach (var g in D.Agreements.Where(x => x.CustNo == d.CustNo && x.LocNo == d.LocNo))
                m.ServiceAgreements.Add(new ServiceAgreementEntry { Number = g.Agreement, Type = g.AgreementType, ExpireDate = g.ExpirationDate?.ToShortDateString(),
                    ContractPeriod = g.ContractPeriod.ToString(), NextService = g.NextServiceDate?.ToShortDateString(), Notes = g.Notes });
            return m;
        }

        static IEnumerable<Tuple<Disp, Line>> OpenLines(string tech) =>
            from d in D.Dispatches from l in d.Lines where l.Tech == tech && !State.IsComplete(l.Status) orderby l.Scheduled select Tuple.Create(d, l);

        // worked (completed) lines of the tech, by off time
        static object Timesheet(Req r) =>
            (from d in D.Dispatches
             from l in d.Lines
             where l.Tech == r["Tech"] && State.IsComplete(l.Status)
             let c = State.Customer(d.CustNo)
             let loc = State.Location(d.CustNo, d.LocNo)
             orderby l.Scheduled.AddMinutes(l.Minutes)
             select new ViewListDispatchesModel
             {
                 Dispatch = d.No, Customer = d.CustNo, Customer_First_Name = c.FirstName, Customer_Last_Name = c.LastName, Customer_Full_Name = (c.FirstName + " " + c.LastName).Trim(),
                 Location = d.LocNo, Location_Name = loc.Name, Address_1 = loc.Address?.Address1, City = loc.Address?.City, State = loc.Address?.State, Zip = loc.Address?.Zip,
                 Called_In_By = d.CalledInBy, Purchase_Order = d.PO, Received_By = d.ReceivedBy, Priority = d.Priority, Invoice = d.Invoice, Notes = d.Notes,
                 Tech = l.Tech, Tech_Name = State.TechName(l.Tech), Status = l.Status, Job = l.Task,
                 Date_And_Time_Dispatched = l.Scheduled, Date_And_Time_On = l.Scheduled, Date_And_Time_Off = l.Scheduled.AddMinutes(l.Minutes), Date_Completed = l.Scheduled.AddMinutes(l.Minutes),
             }).ToList();

        static DateTime When(Req r, DateTime fallback)
        {
            var d = State.ParseDate(r["Date"]);
            if (d == DateTime.MinValue && r["PDate"] != "") d = State.ParseDate(r["PDate"] + " " + r["PTime"]);
            return d == DateTime.MinValue ? fallback : d;
        }

        static object CreateDispatch(Req r)
        {
            CustomerAt(r["CustNo"], r["LocNo"]);
            if (r["Tech"] != "" && !D.Settings.Technicians.Any(t => t.Number == r["Tech"])) throw new Refusal("Technician " + r["Tech"] + " was not found");
            var d = new Disp
            {
                No = State.Next(D.Dispatches.Select(x => x.No), 1000), CustNo = r["CustNo"], LocNo = r["LocNo"], Priority = r["Priority"],
                CalledInBy = r["CalledInBy"], ReceivedBy = r["ReceivedBy"], PO = r["PONum"], Notes = r["Notes"],
            };
            int minutes;
            d.Lines.Add(new Line
            {
                Counter = "1", Tech = r["Tech"], Task = r["Task"], Scheduled = When(r, DateTime.Now),
                Minutes = int.TryParse(r["Duration"], out minutes) ? minutes : 0,
                Status = D.Settings.StatusCodes.Where(s => s.Active && !s.Complete).Select(s => s.Name).FirstOrDefault() ?? "",
            });
            D.Dispatches.Add(d);
            return null;
        }

        static object UpdateDispatch(Req r)
        {
            var d = Find(r["Name"]);
            var l = Line(d, r["Line"]);
            if (r["TechID"] != l.Tech && r["TechID"] != "" && !D.Settings.Technicians.Any(t => t.Number == r["TechID"])) throw new Refusal("Technician " + r["TechID"] + " was not found");
            int minutes;
            l.Tech = r["TechID"];
            if (r["Status"] != "") l.Status = r["Status"];
            if (int.TryParse(r["Duration"], out minutes)) l.Minutes = minutes;
            l.Scheduled = When(r, l.Scheduled);
            if (r["Invoice"] != "") d.Invoice = r["Invoice"];
            if (r["DNotes"] != d.Notes) AddNotes(d, r["DNotes"]);
            return null;
        }

        static object MobileChanges(Req r)
        {
            var results = new XElement("Dispatches");
            foreach (var x in r.Msg.Elements("Changes").Elements("Dispatches").Elements("Dispatch"))
            {
                string no = (string)x.Element("Dispatch") ?? "", ctr = (string)x.Element("Counter") ?? "";
                var d = State.Dispatch(no);
                var l = d?.Lines.FirstOrDefault(y => y.Counter == ctr);
                if (l != null)
                {
                    foreach (var s in x.Elements("StatusChanges").Elements("StatusChange"))
                        l.Status = (string)s.Element("NewStatus") ?? l.Status;
                    AddNotes(d, (string)x.Element("AdditionalNotes"));
                    if (((string)x.Element("Complete") ?? "").Equals("true", StringComparison.OrdinalIgnoreCase))
                        l.Status = D.Settings.StatusCodes.Where(s => s.Complete).Select(s => s.Name).FirstOrDefault() ?? l.Status;
                    foreach (var e in x.Elements("Equipment").Elements("Equip"))
                        SaveEquip(d, e);
                    foreach (var p in new[] { "CashPaymentAmount", "CheckPaymentAmount", "CreditPaymentAmount" }.Where(p => x.Element(p) != null))
                        State.Record("payment", r["Tech"], "dispatch " + no + " " + p + " " + (string)x.Element(p));
                }
                results.Add(new XElement("Dispatch", new XElement("Dispatch", no), new XElement("Counter", ctr), new XElement("NewCounter", ctr),
                    new XElement("ChangeResult", l == null ? "Dispatch " + no + " line " + ctr + " was not found" : "Success")));
            }
            return results;
        }

        static void SaveEquip(Disp d, XElement e)
        {
            string V(string n) => (string)e.Element(n) ?? "";
            var m = EquipmentAt(d.CustNo, d.LocNo).FirstOrDefault(x => x.Counter == V("Counter") && V("Counter") != "");
            if (m == null)
                m = Add(D.Equipment, new EquipmentModel { CustNo = d.CustNo, LocNo = d.LocNo }, x => x.Counter, (x, n) => x.Counter = n, x => x.CustNo == d.CustNo && x.LocNo == d.LocNo, 1);
            m.Mfg = V("Mfg"); m.Model = V("Model"); m.Serial = V("Serial"); m.EquipLoc = V("EquipLoc"); m.Notes = V("Notes"); m.Code = V("Code");
            m.EquipmentType = V("EqType"); m.SortCode = V("SortCode"); m.Invoice = V("Invoice"); m.ID = V("ID"); m.Agreement = V("SerAgrNo");
            var install = State.ParseDate(V("Install"));
            if (install != DateTime.MinValue) m.Install = install;
        }

        // ---- maps and GPS ----

        static GeoLocationModel Geo(Disp d)
        {
            var l = State.Location(d.CustNo, d.LocNo);
            return new GeoLocationModel { Latitude = l.Latitude, Longitude = l.Longitude, Address = Xml.Clone(l.Address ?? new AddressModel()) };
        }

        static MapLocationModel Task(Disp d, Line l) => new MapLocationModel
        {
            Type = MapLocationModel.TypeEnum.Task, ID = d.No, Name = Place(d), Description = l.Task, Location = Geo(d), Scheduled = l.Scheduled, EstimatedToComplete = l.Minutes,
        };

        // where the tech is: last GPS point, else the job he is on or last finished today
        static MapLocationModel TechMarker(string tech, DateTime date, bool availability)
        {
            var day = (from d in D.Dispatches from l in d.Lines where l.Tech == tech && l.Scheduled.Date == date.Date orderby l.Scheduled select Tuple.Create(d, l)).ToList();
            var current = day.LastOrDefault(x => x.Item2.Scheduled <= DateTime.Now) ?? day.FirstOrDefault();
            GeoLocationModel where;
            if (!D.LastGps.TryGetValue(tech, out where) && current == null) return null;
            var free = day.Count == 0 ? date.Date.AddHours(8) : day.Max(x => x.Item2.Scheduled.AddMinutes(x.Item2.Minutes));
            return new MapLocationModel
            {
                Type = MapLocationModel.TypeEnum.Technician, ID = tech, Name = State.TechName(tech), Description = current?.Item2.Status ?? "",
                Location = where ?? Geo(current.Item1), Scheduled = availability ? free : DateTime.Now,
            };
        }

        static object MappingData(Req r)
        {
            var c = r.Params<MapLocationCriteriaModel>();
            var techs = c.TechIDList?.Count > 0 ? c.TechIDList : D.Settings.Technicians.Select(t => t.Number).ToList();
            var date = c.Date == DateTime.MinValue ? DateTime.Today : c.Date;
            bool availability = c.Mode.ToString().IndexOf("avail", StringComparison.OrdinalIgnoreCase) >= 0;
            var m = new MapDataBundleModel();
            m.Locations.AddRange(techs.Select(t => TechMarker(t, date, availability)).Where(x => x != null));
            if (availability)
                m.Locations.AddRange(from d in D.Dispatches from l in d.Lines where techs.Contains(l.Tech) && l.Scheduled.Date == date.Date select Task(d, l));
            return m;
        }

        static object TechMappingData(Req r)
        {
            var c = r.Params<MapTechLocationsCriteriaModel>();
            var date = c.Date == DateTime.MinValue ? DateTime.Today : c.Date;
            var m = new MapDataBundleModel();
            var t = TechMarker(c.TechID, date, false);
            if (t != null) m.Locations.Add(t);
            m.Locations.AddRange(from d in D.Dispatches from l in d.Lines where l.Tech == c.TechID && l.Scheduled.Date == date.Date orderby l.Scheduled select Task(d, l));
            return m;
        }

        static object Gps(Req r)
        {
            double lat, lng;
            if (!double.TryParse(r["Latitude"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lat)
                || !double.TryParse(r["Longitude"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lng))
                throw new Refusal("Invalid GPS position");
            D.LastGps[r["TechID"]] = new GeoLocationModel { Latitude = (int)Math.Round(lat * 1e6), Longitude = (int)Math.Round(lng * 1e6) };
            return null;
        }
    }
}
