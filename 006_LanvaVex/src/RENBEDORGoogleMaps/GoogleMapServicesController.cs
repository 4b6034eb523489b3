/*
 * Geocodes addresses and asks for driving routes through the maps web service, JSON over HTTP.
 * The service's address is BaseAddress. An address the service cannot place gives null, and so
 * does a route with fewer than two stops or one the service cannot find; transport errors are
 * thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RENBEDORGoogleMaps.Models;
using SolveTia.Models;

namespace RENBEDORGoogleMaps
{
    public static class GoogleMapServicesController
    {
        /// <summary>
        /// Scheme and host of the maps web service, without a trailing path.
        /// </summary>
        public static string BaseAddress = Environment.GetEnvironmentVariable("MAPS_URL") ?? "http://maps.example";

        private static readonly HttpClient m_Client = new HttpClient();

        public static Task<Location> GeocodeAsync(GeoLocationModel location)
        {
            return GeocodeAsync(location.Address);
        }

        public static Task<Location> GeocodeAsync(CustomerLocationModel location)
        {
            return GeocodeAsync(location.Address);
        }

        private static async Task<Location> GeocodeAsync(AddressModel address)
        {
            string text = address == null ? "" : address.FormattedAddress.Replace("\r", "").Trim('\n', ' ').Replace("\n", ", ");
            if (text.Length == 0)
            {
                return null;
            }
            JObject answer = await GetAsync("/maps/api/geocode/json?address=" + Uri.EscapeDataString(text));
            JToken location = answer.SelectToken("results[0].geometry.location");
            return location == null ? null : location.ToObject<Location>();
        }

        /// <summary>
        /// Route from the first marker to the last through the others in list order, so that leg k
        /// runs from marker k to marker k + 1.
        /// </summary>
        public static async Task<Route> GetRouteAsync(List<LocationMarkerDetailsModel> markers)
        {
            if (markers == null || markers.Count < 2)
            {
                return null;
            }
            string query = "/maps/api/directions/json?origin=" + Point(markers[0]) + "&destination=" + Point(markers[markers.Count - 1]);
            if (markers.Count > 2)
            {
                query += "&waypoints=" + string.Join("%7C", markers.Skip(1).Take(markers.Count - 2).Select(Point));
            }
            JObject answer = await GetAsync(query);
            JToken route = answer.SelectToken("routes[0]");
            return route == null ? null : route.ToObject<Route>();
        }

        private static string Point(LocationMarkerDetailsModel marker)
        {
            return marker.Lat.ToString("R", CultureInfo.InvariantCulture) + "," + marker.Lng.ToString("R", CultureInfo.InvariantCulture);
        }

        private static async Task<JObject> GetAsync(string pathAndQuery)
        {
            string json = await m_Client.GetStringAsync(BaseAddress.TrimEnd('/') + pathAndQuery);
            return JObject.Parse(json);
        }
    }
}
