/*
 * Keeps the loaded flights and photos in two binding lists, gives photos a position by matching
 * their capture time against track point times, and writes both out as a KMZ archive. File reading
 * and archive writing run on a background worker. Each change to the lists and each match runs as
 * a RunBase item on the starting thread, so the lists and photo positions are changed only there.
 * Matching goes both ways: a new photo is tried against all loaded flights, and a new flight
 * against all photos that still lack a position.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;

namespace PhotoTrack.Logic
{
    class DataController
    {
        private BindingList<IGCFile> igcFiles = new BindingList<IGCFile>();
        private BindingList<GPSImage> imageFiles = new BindingList<GPSImage>();

        public DataController()
        {

        }

        public void AddImageFilesAsync(string[] filenames, AsyncErrorHandler errorHandler)
        {
            Async.Run(new RunAsyncDelegate(delegate(Async worker)
            {
                foreach (string filename in filenames)
                {
                    // Reading the file, the slow step, runs on the worker. An exception stops the
                    // loop, so later files are not loaded. Files already queued are still added,
                    // and the error goes to errorHandler.
                    GPSImage image = new GPSImage(filename);
                    AddImageFile(worker, image);
                }
            }), errorHandler);
        }

        /// <summary>
        /// The photo is matched on the UI thread in the step that adds it, so no flight is added
        /// between the two.
        /// </summary>
        private void AddImageFile(Async worker, GPSImage image)
        {
            worker.RunBase(delegate()
            {
                // This is null when no loaded flight matches. The photo is then added without a
                // position and may get one later, when a flight is added.
                Coordinate? tmpCoord = TryGetCoordinate(image);
                if (tmpCoord.HasValue)
                {
                    image.Coordinate = tmpCoord;
                }
                imageFiles.Add(image);
            });
        }

        public void AddIgcFilesAsync(string[] filenames, AsyncErrorHandler errorHandler)
        {
            Async.Run(new RunAsyncDelegate(delegate(Async worker)
            {
                foreach (string filename in filenames)
                {
                    // The IGC file is parsed on the worker. A bad file stops the loop, its
                    // exception reaches errorHandler, and later files in the array are skipped.
                    IGCFile igc = new IGCFile(filename);
                    // The matching runs on the UI thread in the step that adds the flight, using
                    // the image list as it stands at that moment.
                    worker.RunBase(delegate
                    {
                        Dictionary<GPSImage, Coordinate> images = TryGetCoordinates(igc);
                        igcFiles.Add(igc);
                        foreach (var p in images)
                        {
                            // Each assignment raises the photo's PropertyChanged.
                            p.Key.Coordinate = p.Value;
                        }
                    });
                }
            }), errorHandler);
        }

        /// <summary>
        /// When images are embedded, placemarks must point at the folder inside the archive, so the
        /// remote path is forced to KmzWriter.IMAGE_PATH. This changes the caller's settings object
        /// if KmzSettings is a class. The flights and the photos that have a position are copied
        /// here, on the UI thread, since the UI may add flights and photos or set positions while
        /// the worker writes.
        /// </summary>
        public void WriteKMZFile(string path, KmzSettings settings, RunBaseDelegate finished, AsyncErrorHandler errorHandler)
        {
            // Only photos with a position are copied, so unmatched photos get no placemark and are
            // not embedded.
            List<GPSImage> images = new List<GPSImage>(imageFiles).FindAll(delegate(GPSImage image)
            {
                return image.Coordinate.HasValue;
            });
            List<IGCFile> igcs = new List<IGCFile>(igcFiles);
            Async.Run(new RunAsyncDelegate(delegate(Async worker)
            {
                if (settings.embedImages)
                {
                    settings.useRemotePath = true;
                    settings.remotePath = KmzWriter.IMAGE_PATH;
                }

                // The KML is built in a temporary file and then copied into the archive as
                // doc.kml. The temporary file is deleted even if writing the archive throws.
                string tempKml = Path.GetTempFileName();
                try
                {
                    WriteKMLFile(tempKml, settings, images, igcs);

                    using (KmzWriter kmz = new KmzWriter(path))
                    {
                        kmz.WriteKml(tempKml);
                        if (settings.embedImages)
                        {
                            foreach (GPSImage image in images)
                            {
                                kmz.WriteImage(image);
                            }
                        }
                    }
                }
                finally
                {
                    File.Delete(tempKml);
                }

                // This is reached only when writing succeeded. On an exception, finished is not
                // run and the error goes to errorHandler instead.
                worker.RunBase(finished);
            }), errorHandler);
        }

        private void WriteKMLFile(string filename, KmzSettings settings, List<GPSImage> images, List<IGCFile> igcs)
        {
            // Each placemark refers to its style through a styleUrl of "#" plus this id.
            string photoStyleId = "photostyle";
            string lineStyleId = "trackstyle";

            using (KmlWriter kml = new KmlWriter(new FileStream(filename, FileMode.Create)))
            {
                kml.WriteIconStyle(photoStyleId, "root://icons/palette-4.png");
                // KML colours are aabbggrr, so ff0000ff is opaque red. The width of 2 is in
                // pixels.
                kml.WriteLineStyle(lineStyleId, "ff0000ff", 2);
                // This starts empty for each document, and images is walked in the same order as
                // in WriteKMZFile. ImageSubfolder therefore gives the same folders as the archive
                // entries, e.g. two photos named a.jpg from different folders become
                // "images/a.jpg" and "images/1/a.jpg".
                List<string> filenames = new List<string>();
                foreach (GPSImage image in images)
                {
                    string path = settings.useRemotePath
                                          ? settings.remotePath.TrimEnd('/') + "/"
                                          : image.DirectoryName + "\\";
                    if (settings.embedImages)
                    {
                        // Photos that share a file name are linked in the folders that
                        // KmzWriter embeds them in.
                        path += KmzWriter.ImageSubfolder(image, filenames);
                    }
                    kml.WriteImage(photoStyleId, image, settings.displayImageNames, path);
                }

                if (settings.includeTracks)
                {
                    foreach (IGCFile igc in igcs)
                    {
                        kml.WriteTrack(lineStyleId, igc, igc.Filename);
                    }
                }
            }
        }

        private Dictionary<GPSImage, Coordinate> TryGetCoordinates()
        {
            Dictionary<GPSImage, Coordinate> coordinates = new Dictionary<GPSImage, Coordinate>();
            Coordinate? tmpCoord;
            foreach (GPSImage image in imageFiles)
            {
                tmpCoord = TryGetCoordinate(image);
                if (tmpCoord.HasValue)
                {
                    coordinates.Add(image, tmpCoord.Value);
                }
            }
            return coordinates;
        }

        private Coordinate? TryGetCoordinate(GPSImage image, IGCFile igc)
        {
            Coordinate? coordinate = null;
            // Only photos still without a position and taken on the flight's date are considered.
            // A photo without an EXIF date has a null Date and never matches.
            if (!image.Coordinate.HasValue && igc.Date == image.Date)
            {
                long timeDiff = long.MaxValue;
                Coordinate coordinateCandidate = new Coordinate();
                foreach (Trackpoint trackpoint in igc.Trackpoints)
                {
                    if (image.Time.HasValue)
                    {
                        long tmpTimeDiff = Math.Abs(trackpoint.Time.Ticks - image.Time.Value.Ticks);
                        // 100000000 ticks of 100 ns are 10 seconds. The nearest track point within
                        // that window wins, and on a tie the earlier point is kept. E.g. a photo
                        // at 12:00:05 with points at 12:00:00 and 12:00:08 gives differences of 5
                        // s and 3 s, so the point at 12:00:08 is taken.
                        if (tmpTimeDiff < 100000000 && tmpTimeDiff < timeDiff)
                        {
                            coordinateCandidate = trackpoint.Coordinate;
                            timeDiff = tmpTimeDiff;
                        }
                    }
                }
                // timeDiff is still MaxValue only when no track point fell inside the window, and
                // then null is returned.
                if (timeDiff < long.MaxValue)
                {
                    coordinate = coordinateCandidate;
                }
            }
            return coordinate;
        }

        private Coordinate? TryGetCoordinate(GPSImage image)
        {
            Coordinate? coordinate = null;
            if (!image.Coordinate.HasValue)
            {
                Coordinate? tmpCoord;
                foreach (IGCFile igc in igcFiles)
                {
                    // Every flight is tried, and a later match overwrites an earlier one, so the
                    // last matching flight in the list decides.
                    tmpCoord = TryGetCoordinate(image, igc);
                    if (tmpCoord.HasValue)
                    {
                        coordinate = tmpCoord;
                    }
                }
            }
            return coordinate;
        }

        private Dictionary<GPSImage, Coordinate> TryGetCoordinates(IGCFile igc)
        {
            Dictionary<GPSImage, Coordinate> coordinates = new Dictionary<GPSImage, Coordinate>();
            Coordinate? tmpCoord;
            // TryGetCoordinate skips photos that already have a position, so a new flight never
            // moves a photo that has one.
            foreach (GPSImage image in imageFiles)
            {
                tmpCoord = TryGetCoordinate(image, igc);
                if (tmpCoord.HasValue)
                {
                    coordinates.Add(image, tmpCoord.Value);
                }
            }
            return coordinates;
        }

        public BindingList<IGCFile> IGCFiles
        {
            get
            {
                return igcFiles;
            }
        }

        public BindingList<GPSImage> ImageFiles
        {
            get
            {
                return imageFiles;
            }
        }
    }
}
