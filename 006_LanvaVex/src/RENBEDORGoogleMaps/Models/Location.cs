namespace RENBEDORGoogleMaps.Models
{
    /// <summary>
    /// A geocoded point in degrees, shaped like the geometry.location object of the geocode answer.
    /// </summary>
    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
