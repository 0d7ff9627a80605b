using System;
using System.IO;
using C1.C1Zip;

namespace PhotoTrack.Logic
{
    /// <summary>
    /// Builds the KMZ archive, a zip holding doc.kml and the images under images/.
    /// </summary>
    internal class KmzWriter : IDisposable
    {
        private const string KML_FILENAME = "doc.kml";
        public const string IMAGE_PATH = "images/";

        private string path;
        private C1ZipFile kmz;
        private Stream kmlStream;
        private bool closed = false;

        public KmzWriter(string path)
        {
            this.path = path;
            kmz = new C1ZipFile();
            kmz.Create(path);
            // An entry writer for doc.kml is opened here while WriteKml also adds doc.kml, which
            // can produce two entries with the same name.
            kmlStream = kmz.Entries.OpenWriter(KML_FILENAME, false);
        }

        public Stream KmlStream
        {
            get
            {
                return kmlStream;
            }
        }

        public void WriteKml(string filename)
        {
            kmz.Entries.Add(filename, KML_FILENAME);
        }

        public void WriteImage(ImageFile image)
        {
            // Images with the same file name from different folders end up at the same entry path.
            kmz.Entries.Add(image.Path, IMAGE_PATH + image.Filename);
        }

        public void Close()
        {
            // Close guards against closing twice, which lets Dispose and the finalizer both call
            // it.
            if (! closed)
            {
                kmz.Close();
                closed = true;
            }
        }

        ~KmzWriter()
        {
            Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
