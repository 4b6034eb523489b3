/*
 * Carries a list of map locations, which starts empty rather than null and notifies only when the
 * whole list is replaced.
 */
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class MapDataBundleModel : BaseModel
    {
        private List<MapLocationModel> _Locations = new List<MapLocationModel>();

        public List<MapLocationModel> Locations
        {
            get { return _Locations; }
            set
            {
                _Locations = value;
                NotifyPropertyChanged("Locations");
            }
        }
    }
}
