using System.Collections.Generic;

namespace RENBEDORGoogleMaps.Models
{
    /// <summary>
    /// A route of the directions answer: one leg between each pair of consecutive stops.
    /// </summary>
    public class Route
    {
        public List<RouteLeg> legs { get; set; }
    }

    public class RouteLeg
    {
        public RouteValue duration { get; set; }
        public RouteValue distance { get; set; }
    }

    /// <summary>
    /// Duration in seconds or distance in meters.
    /// </summary>
    public class RouteValue
    {
        public int value { get; set; }
    }
}
