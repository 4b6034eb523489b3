/*
 * Holds a rectangle as integer X and Y plus Width and Height. Each setter notifies under its own
 * name.
 */
namespace SolveTia.Models
{
    public class RectangleModel : BaseModel
    {
        private int _x;
        private int _y;
        private int _width;
        private int _Height;

        public int X
        {
            get { return _x; }
            set 
            { 
                _x = value;
                NotifyPropertyChanged("X");
            }
        }
        public int Y
        {
            get { return _y; }
            set 
            { 
                _y = value;
                NotifyPropertyChanged("Y");
            }
        }
        /// <summary>
        /// Width and Height are stored without checks, so zero or negative sizes are kept as given.
        /// </summary>
        public int Width
        {
            get { return _width; }
            set 
            { 
                _width = value;
                NotifyPropertyChanged("Width");
            }
        }
        public int Height
        {
            get { return _Height; }
            set 
            { 
                _Height = value;
                NotifyPropertyChanged("Height");
            }
        }
    }
}
