// Stands in for the maps web service: geocodes the state's addresses and computes routes (distance, duration, straight-line polylines, bounds) from coordinates.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Servers
{
    public static class Maps
    {
        const double MetersPerSecond = 40 / 3.6;   // 40 km/h in town

        public static Reply Handle(string path, NameValueCollection q)
        {
            JObject r;
            if (path.Contains("/geocode/"))
            {
                var p = Geocode(q["address"] ?? "");
                r = p == null ? new JObject { ["status"] = "ZERO_RESULTS", ["results"] = new JArray() }
                    : new JObject { ["status"] = "OK", ["results"] = new JArray(new JObject {
                        ["formatted_address"] = p.Item3, ["geometry"] = new JObject { ["location"] = Loc(p) } }) };
            }
            else
            {
                var names = new List<string> { q["origin"] ?? "" };
                // Waypoints keep the order given: the optimize flag is dropped, so unlike the real
                // directions service nothing is reordered and no waypoint order comes back.
                names.AddRange((q["waypoints"] ?? "").Split('|').Where(w => w != "" && !w.StartsWith("optimize:")));
                names.Add(q["destination"] ?? "");
                var points = names.Select(Point).ToList();
                if (points.Any(p => p == null))
                    r = new JObject { ["status"] = "NOT_FOUND", ["routes"] = new JArray() };
                else
                    r = new JObject { ["status"] = "OK", ["routes"] = new JArray(new JObject { ["legs"] = new JArray(
                        points.Zip(points.Skip(1), (a, b) => Leg(a, b))), ["overview_polyline"] = Line(points), ["bounds"] = new JObject {
                        ["southwest"] = Loc(Tuple.Create(points.Min(p => p.Item1), points.Min(p => p.Item2), "")),
                        ["northeast"] = Loc(Tuple.Create(points.Max(p => p.Item1), points.Max(p => p.Item2), "")) } }) };
            }
            return new Reply { ContentType = "application/json; charset=utf-8", Body = r.ToString() };
        }

        static JObject Loc(Tuple<double, double, string> p) => new JObject { ["lat"] = p.Item1, ["lng"] = p.Item2 };

        static JObject Leg(Tuple<double, double, string> a, Tuple<double, double, string> b)
        {
            int meters = (int)Math.Round(Distance(a, b));
            // Durations come from straight-line distance at a fixed town speed, not from road
            // travel times as the real service gives.
            int seconds = (int)Math.Round(meters / MetersPerSecond);
            return new JObject
            {
                ["distance"] = new JObject { ["value"] = meters, ["text"] = (meters / 1000.0).ToString("0.0", CultureInfo.InvariantCulture) + " km" },
                ["duration"] = new JObject { ["value"] = seconds, ["text"] = (seconds + 59) / 60 + " mins" },
                ["start_address"] = a.Item3, ["end_address"] = b.Item3,
                ["start_location"] = Loc(a), ["end_location"] = Loc(b),
                ["steps"] = new JArray(new JObject { ["polyline"] = Line(new[] { a, b }) }),
            };
        }

        // straight lines between the points, in the encoded polyline format (1e-5 degrees, differences, zigzag, 5-bit chunks)
        static JObject Line(IEnumerable<Tuple<double, double, string>> points)
        {
            var s = new StringBuilder();
            long lat0 = 0, lng0 = 0;
            foreach (var p in points)
            {
                long lat = (long)Math.Round(p.Item1 * 1e5), lng = (long)Math.Round(p.Item2 * 1e5);
                foreach (var d in new[] { lat - lat0, lng - lng0 })
                {
                    long v = d < 0 ? ~(d << 1) : d << 1;
                    for (; v >= 0x20; v >>= 5)
                        s.Append((char)((0x20 | (v & 0x1f)) + 63));
                    s.Append((char)(v + 63));
                }
                lat0 = lat; lng0 = lng;
            }
            return new JObject { ["points"] = s.ToString() };
        }

        static double Distance(Tuple<double, double, string> a, Tuple<double, double, string> b)
        {
            double rad = Math.PI / 180, dLat = (b.Item1 - a.Item1) * rad, dLng = (b.Item2 - a.Item2) * rad;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a.Item1 * rad) * Math.Cos(b.Item1 * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        // "lat,lng" or an address of the state
        static Tuple<double, double, string> Point(string s)
        {
            var m = Regex.Match(s, @"^\s*(-?\d+(\.\d+)?)\s*,\s*(-?\d+(\.\d+)?)\s*$");
            if (m.Success)
                return Tuple.Create(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture), s.Trim());
            return Geocode(s);
        }

        static string Norm(string s) => Regex.Replace((s ?? "").ToLowerInvariant(), @"[^a-z0-9]+", " ").Trim();

        static Tuple<double, double, string> Geocode(string address)
        {
            var q = " " + Norm(address) + " ";
            // Only state customer locations geocode, and only the first match is returned.
            return (from c in State.D.Customers
                    from l in c.Locations
                    let a = l.Address
                    where a != null && (l.Latitude != 0 || l.Longitude != 0) && Norm(a.Address1) != ""
                        && q.Contains(" " + Norm(a.Address1) + " ") && (q.Contains(" " + Norm(a.City) + " ") || q.Contains(" " + Norm(a.Zip) + " "))
                    select Tuple.Create(l.Latitude / 1e6, l.Longitude / 1e6, a.Address1 + ", " + a.City + ", " + a.State + " " + a.Zip)).FirstOrDefault();
        }
    }
}
