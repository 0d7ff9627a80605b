using System;
using System.Collections.Generic;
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
        private List<string> imageFilenames = new List<string>();

        public KmzWriter(string path)
        {
            this.path = path;
            kmz = new C1ZipFile();
            kmz.Create(path);
            // The entry writer for doc.kml is opened here; WriteKml writes the KML through it.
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
            using (Stream kml = File.OpenRead(filename))
            {
                kml.CopyTo(kmlStream);
            }
            kmlStream.Close();
        }

        public void WriteImage(ImageFile image)
        {
            kmz.Entries.Add(image.Path, IMAGE_PATH + ImageSubfolder(image, imageFilenames) + image.Filename);
        }

        /// <summary>
        /// The folder below IMAGE_PATH for an image: none for the first image of a file name, and a
        /// numbered one for each later image of the same name from another folder. Filenames holds
        /// the names of the images placed so far, in order, and gains this one.
        /// </summary>
        public static string ImageSubfolder(ImageFile image, List<string> filenames)
        {
            int earlier = filenames.FindAll(delegate(string name) { return name == image.Filename; }).Count;
            filenames.Add(image.Filename);
            return earlier == 0 ? "" : earlier + "/";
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
