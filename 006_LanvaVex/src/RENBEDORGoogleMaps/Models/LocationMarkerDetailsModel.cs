using System;

namespace RENBEDORGoogleMaps.Models
{
    /// <summary>
    /// One marker of a map: where it stands, what it shows and, for timed stops, when.
    /// </summary>
    public class LocationMarkerDetailsModel
    {
        public enum TypeEnum
        {
            Tech,
            Task,
            Dispatch,
            Job,
            Priority,
            Cluster
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public TypeEnum Type { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double Duration { get; set; }
        public string TimeSpan { get; set; }
    }
}
