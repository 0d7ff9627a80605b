/*
 * Writes a KML document as text lines to a stream. The constructor writes the opening tags, the
 * Write methods add styles and placemarks, and Close or Dispose writes the closing tags and closes
 * the stream. Placemarks refer to styles by "#id".
 */
using System.IO;
using System;
using System.Globalization;
using System.Security;

namespace PhotoTrack.Logic
{
    internal class KmlWriter : IDisposable
    {
        private StreamWriter sw;
        /// <summary>
        /// This guards Dispose, so the footer is written and the stream closed once, whichever of
        /// Close, Dispose or the finalizer runs first.
        /// </summary>
        private bool closed = false;

        public KmlWriter(Stream stream)
        {
            sw = new StreamWriter(stream);
            WriteHeader();
        }

        private void WriteHeader()
        {
            sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sw.WriteLine("<kml xmlns=\"http://earth.google.com/kml/2.1\">");
            sw.WriteLine("<Document>");
        }

        private void WriteFooter()
        {
            sw.WriteLine("</Document>");
            sw.WriteLine("</kml>");
        }

        public void WriteIconStyle(string id, string iconUrl)
        {
            sw.WriteLine("<Style id=\"{0}\">", id);
            sw.WriteLine("<IconStyle>");
            sw.WriteLine("<Icon>");
            sw.WriteLine("<href>{0}</href>", iconUrl);
            // x, y, w and h select the 32×32 region at 192,96 inside the palette image as the
            // icon.
            sw.WriteLine("<x>192</x>");
            sw.WriteLine("<y>96</y>");
            sw.WriteLine("<w>32</w>");
            sw.WriteLine("<h>32</h>");
            sw.WriteLine("</Icon>");
            sw.WriteLine("</IconStyle>");
            sw.WriteLine("</Style>");
        }

        public void WriteLineStyle(string id, string color, int width)
        {
            sw.WriteLine("<Style id=\"{0}\">", id);
            sw.WriteLine("<LineStyle>");
            sw.WriteLine("<color>{0}</color>", color);
            sw.WriteLine("<width>{0}</width>", width);
            sw.WriteLine("</LineStyle>");
            sw.WriteLine("</Style>");
        }

        public void WriteImage(string iconStyle, GPSImage image, bool displayImageName, string directory)
        {
            // directory must already end in a separator; the caller adds "/" or "\\".
            string path = directory + image.Filename;
            // Value throws for a photo without a position, so callers pass only photos that have
            // one.
            Coordinate coordinate = image.Coordinate.Value;
            sw.WriteLine("<Placemark>");
            // Names are XML-escaped, so a '&' or '<' in a file name keeps the document valid.
            sw.WriteLine("<name>{0}</name>", displayImageName ? SecurityElement.Escape(image.Imagename) : "");
            // The path goes as it is into an img tag inside CDATA, so the balloon loads the photo
            // from that location.
            sw.WriteLine("<description><![CDATA[<img src=\"{0}\">]]></description>", path);
            sw.WriteLine("<styleUrl>#{0}</styleUrl>", iconStyle);
            sw.WriteLine("<Point>");
            sw.WriteLine("<extrude>1</extrude>");
            sw.WriteLine("<altitudeMode>absolute</altitudeMode>");
            // KML expects longitude first. The invariant culture keeps '.' as the decimal
            // separator whatever the system locale.
            sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "<coordinates>{0},{1},{2}</coordinates>", coordinate.Longitude, coordinate.Latitude, coordinate.Altitude));
            sw.WriteLine("</Point>");
            sw.WriteLine("</Placemark>");
        }

        public void WriteTrack(string lineStyle, IGCFile igc, string name)
        {
            sw.WriteLine("<Placemark>");
            sw.WriteLine("<name>{0}</name>", SecurityElement.Escape(name));
            sw.WriteLine("<styleUrl>#{0}</styleUrl>", lineStyle);
            sw.WriteLine("<LineString>");
            sw.WriteLine("<altitudeMode>absolute</altitudeMode>");
            sw.WriteLine("<coordinates>");
            // One "lon,lat,alt" line is written per track point, in file order.
            foreach (Trackpoint tp in igc.Trackpoints)
            {
                sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", tp.Coordinate.Longitude, tp.Coordinate.Latitude, tp.Coordinate.Altitude));
            }
            sw.WriteLine("</coordinates>");
            sw.WriteLine("</LineString>");
            sw.WriteLine("</Placemark>");
        }

        public void Close()
        {
            WriteFooter();
            // Closing the StreamWriter also closes the stream given to the constructor.
            sw.Close();
            closed = true;
        }

        ~KmlWriter()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (!closed)
            {
                Close();
            }
        }
    }
}
