/*
 * Drives a DataController the way the main window does, and waits for its background jobs by
 * polling the bound collections or, for the KMZ, a ManualResetEvent set by the completion
 * callback. The tests check that photos get their camera time, that flights loaded before or after
 * the photos give each photo the nearest fix, and that the KMZ holds valid KML with placemarks,
 * tracks and photo entries, or only a KML that links a remote path. xUnit builds a new instance
 * for each test, so each gets its own TestData files and controller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using PhotoTrack.Logic;
using Xunit;

namespace PhotoTrack.Tests
{
    /// <summary>
    /// The jobs of the main window, through the DataController it is given.
    /// </summary>
    public class JobTests
    {
        private TestData data = new TestData();
        private DataController controller = TestData.Controller();

        [Fact]
        public void AddPhotos_ReadsCameraTime_AndReportsFileThatIsNoImage()
        {
            Exception error = null;
            controller.AddImageFilesAsync(new string[] { data.Photo("IMG_1.jpg") }, delegate(Exception e) { error = e; });
            TestData.WaitFor(() => controller.ImageFiles.Count == 1);
            Assert.Equal(TestData.PhotoTime, controller.ImageFiles[0].Created);

            // A file with a .jpg name but text content must fail and leave the list with only the
            // first photo.
            controller.AddImageFilesAsync(new string[] { data.File("notes.jpg", "no image") }, delegate(Exception e) { error = e; });
            TestData.WaitFor(() => error != null);
            Assert.Equal("Could not open image file.", error.Message);
            Assert.Single(controller.ImageFiles);
        }

        [Fact]
        public void AddFlights_ListsFlight_AndGivesPhotosBeforeAndAfterItTheNearestFix()
        {
            TimeSpan time = TestData.PhotoTime.TimeOfDay;
            controller.AddImageFilesAsync(new string[] { data.Photo("before.jpg") }, null);
            TestData.WaitFor(() => controller.ImageFiles.Count == 1);
            // The fixes lie 8 s before, 3 s after and 9 s after the photo time, so the nearest is
            // the middle one, whose altitude 1234 every photo must get.
            string flight = data.File("flight.igc", "AXXX001", "HFDTE140712",
                TestData.Fix(time - TimeSpan.FromSeconds(8), "4728000N01012000E", 'A', 1200),
                TestData.Fix(time + TimeSpan.FromSeconds(3), TestData.Position, 'A', 1234),
                TestData.Fix(time + TimeSpan.FromSeconds(9), "4729000N01013000E", 'A', 1300));

            // Another program reads the flight and lets others only read it.
            using (File.Open(flight, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                controller.AddIgcFilesAsync(new string[] { flight }, null);
                // The wait stays inside the using block so the flight is read while the other
                // handle still holds it open.
                TestData.WaitFor(() => controller.ImageFiles[0].Coordinate.HasValue);
            }
            IGCFile igc = controller.IGCFiles[0];
            Assert.Equal(new DateTime(2012, 7, 14), igc.Date);
            // Start and landing are the times of the first and last fix.
            Assert.Equal(time - TimeSpan.FromSeconds(8), igc.Start);
            Assert.Equal(time + TimeSpan.FromSeconds(9), igc.Landing);
            Assert.Equal(3, igc.CountTrackpoints);

            // A photo added after the flight must also be placed from the flights already loaded.
            controller.AddImageFilesAsync(new string[] { data.Photo("after.jpg") }, null);
            TestData.WaitFor(() => controller.ImageFiles.Count == 2);
            foreach (GPSImage image in controller.ImageFiles)
            {
                Assert.Equal(47.46872, image.Coordinate.Value.Latitude, 5);
                Assert.Equal(10.20575, image.Coordinate.Value.Longitude, 5);
                Assert.Equal(1234, image.Coordinate.Value.Altitude);
            }
        }

        [Fact]
        public void WriteKmz_HoldsPlacemarkTrackAndEmbeddedPhotos_OrLinksRemotePath()
        {
            TimeSpan time = TestData.PhotoTime.TimeOfDay;
            // The '&' in the flight and photo names checks that the KML stays well-formed, which
            // XDocument.Parse below tests.
            string flight = data.File("flight&1.igc", "HFDTE140712",
                TestData.Fix(time, TestData.Position, 'A', 1234),
                TestData.Fix(time + TimeSpan.FromMinutes(1), "4729000N01013000E", 'A', 1300));
            controller.AddIgcFilesAsync(new string[] { flight }, null);
            TestData.WaitFor(() => controller.IGCFiles.Count == 1);
            // Two photos named IMG_1.jpg from different folders must get separate entries, the
            // second under images/1/.
            controller.AddImageFilesAsync(new string[] { data.Photo("IMG_1.jpg"), new TestData().Photo("IMG_1.jpg"), data.Photo("A&B.jpg") }, null);
            TestData.WaitFor(() => controller.ImageFiles.Count == 3);

            KmzSettings settings = new KmzSettings();
            settings.embedImages = true;
            settings.includeTracks = true;
            settings.displayImageNames = true;
            Dictionary<string, string> kmz = WriteKmz(settings);
            string kml = kmz["doc.kml"];
            XDocument.Parse(kml);
            Assert.Contains("<name>IMG_1</name>", kml);
            Assert.Matches(@"<coordinates>10\.20575,47\.4687\d*,1234</coordinates>", kml);
            Assert.Contains("<LineString>", kml);
            Assert.Matches(@"\s10\.2166\d*,47\.4833\d*,1300\s", kml);
            List<string> links = new List<string>();
            foreach (Match link in Regex.Matches(kml, "<img src=\"([^\"]*)\">"))
            {
                links.Add(link.Groups[1].Value);
                // Each embedded photo link has to name an entry of the archive.
                Assert.True(kmz.ContainsKey(link.Groups[1].Value));
            }
            Assert.Equal(new string[] { "images/IMG_1.jpg", "images/1/IMG_1.jpg", "images/A&B.jpg" }, links);

            settings = new KmzSettings();
            settings.useRemotePath = true;
            settings.remotePath = "http://example.org/photos";
            kmz = WriteKmz(settings);
            kml = kmz["doc.kml"];
            Assert.Contains("<img src=\"http://example.org/photos/IMG_1.jpg\">", kml);
            // With displayImageNames off the name is empty, with includeTracks off no track is
            // written, and without embedImages the archive holds doc.kml alone.
            Assert.Contains("<name></name>", kml);
            Assert.DoesNotContain("<LineString>", kml);
            Assert.Single(kmz);
        }

        /// <summary>
        /// Writes the KMZ under a culture whose decimal mark is ',' and returns its entries.
        /// </summary>
        private Dictionary<string, string> WriteKmz(KmzSettings settings)
        {
            string path = data.File("out.kmz");
            ManualResetEvent finished = new ManualResetEvent(false);
            Exception error = null;
            // Under this culture the decimal mark is ',', so the coordinate patterns only pass if
            // numbers are written independent of the culture. The default is set so it reaches
            // threads other than this one, and reset in finally so other tests keep theirs.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                controller.WriteKMZFile(path, settings, delegate { finished.Set(); }, delegate(Exception e) { error = e; });
                // Up to 10 seconds are allowed; if the wait fails, the message shows any error the
                // job reported.
                Assert.True(finished.WaitOne(10000), "not finished: " + error);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
            Dictionary<string, string> entries = new Dictionary<string, string>();
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    using (StreamReader reader = new StreamReader(entry.Open()))
                    {
                        entries.Add(entry.FullName, reader.ReadToEnd());
                    }
                }
            }
            return entries;
        }
    }
}
