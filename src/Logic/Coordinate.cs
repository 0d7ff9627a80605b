/*
 * Holds a position in decimal degrees, with south and west negative, and a whole-number height. It
 * parses the IGC fixed-width text and prints the position with hemisphere letters.
 */
using System;

namespace PhotoTrack.Logic
{
    internal struct Coordinate
    {
        private double latitude;
        private double longitude;
        private int height;

        public Coordinate(double latitude, double longitude)
            : this(latitude, longitude, 0)
        {
            
        }

        public Coordinate(double latitude, double longitude, int height)
        {
            this.latitude = latitude;
            this.longitude = longitude;
            this.height = height;
        }

        public double Latitude
        {
            get
            {
                return latitude;
            }
        }

        public double Longitude
        {
            get
            {
                return longitude;
            }
        }

        public int Altitude
        {
            get
            {
                return height;
            }
        }

        public override string ToString()
        {
            string ns = "S";
            // A latitude of exactly 0 prints as "S", while a longitude of 0 prints as "E".
            if (latitude > 0)
            {
                ns = "N";
            }
            string ew = "E";
            if (longitude < 0)
            {
                ew = "W";
            }
            string hStr = "";
            if (height != 0)
            {
                hStr = "m";
            }
            // The degrees are printed without sign, since the letters give the hemisphere. The
            // height is always printed, but the "m" unit is added only when the height is not
            // zero.
            return String.Format("{0:f5}°{1} {2:f5}°{3} {4}{5}", Math.Abs(latitude), ns, Math.Abs(longitude), ew, height, hStr);
        }

        public static Coordinate Parse(string coordinate)
        {
            // The height text "0" gives altitude 0.
            return Parse(coordinate, "0");
        }

        /// <summary>
        /// Reads the IGC fixed-width position DDMMmmmN DDDMMmmmE. The minutes carry three implied
        /// decimals, e.g. "4728123N" is 47 + 28/60 + 123/60000 ≈ 47.46872.
        /// </summary>
        public static Coordinate Parse(string coordinate, string height)
        {
            Coordinate coordObj = new Coordinate();
            string errorMsg = "Invalid coordinate format.";
            try
            {
                // Degrees, minutes and thousandths of a minute are added separately; a minutes
                // field above 59 is not rejected.
                coordObj.latitude = Int32.Parse(coordinate.Substring(0, 2));
                coordObj.latitude += Int32.Parse(coordinate.Substring(2, 2)) / 60.0;
                coordObj.latitude += Int32.Parse(coordinate.Substring(4, 3)) / 60000.0;
                if (coordinate[7] == 'S')
                {
                    coordObj.latitude *= -1;
                }
                else if (coordinate[7] == 'N')
                {
                }
                else
                {
                    throw new Exception(errorMsg);
                }
                // Longitude has three degree digits at positions 8–10, e.g. "00831456E" is 8 +
                // 31/60 + 456/60000 ≈ 8.52427.
                coordObj.longitude = Int32.Parse(coordinate.Substring(8, 3));
                coordObj.longitude += Int32.Parse(coordinate.Substring(11, 2)) / 60.0;
                coordObj.longitude += Int32.Parse(coordinate.Substring(13, 3)) / 60000.0;
                if (coordinate[16] == 'E')
                {
                }
                else if (coordinate[16] == 'W')
                {
                    coordObj.longitude *= -1;
                }
                else
                {
                    throw new Exception(errorMsg);
                }
                coordObj.height = Int32.Parse(height);
            }
            catch (Exception e)
            {
                // This also catches the exception from the hemisphere check. Any failure,
                // including a string shorter than 17 characters, a non-digit field or a
                // non-numeric height, reaches the caller as one "Invalid coordinate format."
                // exception with the first error as its inner exception.
                throw new Exception(errorMsg, e);
            }
            return coordObj;
        }
    }
}
