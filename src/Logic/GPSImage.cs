/*
 * An image file with an optional position, which is null unless the constructor or the setter
 * supplies one. Each set of Coordinate raises PropertyChanged with null arguments, even when the
 * value is unchanged.
 */
using System.ComponentModel;
using System.Drawing.Imaging;

namespace PhotoTrack.Logic
{
    internal class GPSImage : ImageFile, INotifyPropertyChanged
    {
        private Coordinate? coordinate = null;

        public GPSImage(string path)
            : base(path)
        {

        }

        public GPSImage(string path, Coordinate coordinate)
            : this(path)
        {
            this.coordinate = coordinate;
        }

        public Coordinate? Coordinate
        {
            get
            {
                return coordinate;
            }
            set
            {
                coordinate = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, null);
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
