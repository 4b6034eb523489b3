using System.Collections.Generic;

namespace RENBEDORGoogleMaps.Models
{
    /// <summary>
    /// A route of the directions answer: one leg between each pair of consecutive stops.
    /// </summary>
    public class Route
    {
        public List<Leg> legs { get; set; }
        public RoutePolyline overview_polyline { get; set; }
        public RouteBounds bounds { get; set; }
    }

    public class Leg
    {
        public RouteValue duration { get; set; }
        public RouteValue distance { get; set; }
        public List<RouteStep> steps { get; set; }
    }

    public class RouteStep
    {
        public RoutePolyline polyline { get; set; }
    }

    /// <summary>
    /// Points of a line in the encoded polyline format.
    /// </summary>
    public class RoutePolyline
    {
        public string points { get; set; }
    }

    public class RouteBounds
    {
        public Location southwest { get; set; }
        public Location northeast { get; set; }
    }

    /// <summary>
    /// Duration in seconds or distance in meters.
    /// </summary>
    public class RouteValue
    {
        public int value { get; set; }
        public string text { get; set; }
    }
}
