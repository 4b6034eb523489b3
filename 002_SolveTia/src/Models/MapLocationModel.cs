/*
 * A point to show on a map, either a technician or a task as set by Type, with an ID, a name, a
 * description, a geographic location, a scheduled time and an estimate. Each setter stores its
 * value and calls NotifyPropertyChanged with its property name.
 */
using System;

namespace SolveTia.Models
{
    public class MapLocationModel : BaseModel
    {
        /// <summary>
        /// Technician comes first, so a new model is a technician until Type is set.
        /// </summary>
        public enum TypeEnum
        {
            Technician,
            Task
        }

        private string _ID;
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        private TypeEnum _Type;
        public TypeEnum Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Starts as a new GeoLocationModel rather than null, so Location on a fresh model is not
        /// null unless null is assigned.
        /// </summary>
        private GeoLocationModel _Location = new GeoLocationModel();
        public GeoLocationModel Location
        {
            get { return _Location; }
            set
            {
                _Location = value;
                NotifyPropertyChanged("Location");
            }
        }

        private DateTime _Scheduled;
        public DateTime Scheduled
        {
            get { return _Scheduled; }
            set
            {
                _Scheduled = value;
                NotifyPropertyChanged("Scheduled");
            }
        }

        /// <summary>
        /// An int, so fractional estimates can't be held here.
        /// </summary>
        private int _EstimatedToComplete;
        public int EstimatedToComplete
        {
            get { return _EstimatedToComplete; }
            set
            {
                _EstimatedToComplete = value;
                NotifyPropertyChanged("EstimatedToComplete");
            }
        }
    }
}
