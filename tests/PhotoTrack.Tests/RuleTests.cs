/*
 * Drives the parsing and matching code through its public entry points: Coordinate.Parse on fix
 * text, IGCFile on files written to disk, and DataController's Async adds for flights and photos.
 * The controller tests install a SerialContext so that posted steps run in order on one thread,
 * and they poll with TestData.WaitFor because the adds return before their work is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PhotoTrack.Logic;
using Xunit;

namespace PhotoTrack.Tests
{
    /// <summary>
    /// The rules that adding flights and photos rests on: reading positions and IGC files, and
    /// matching photos to fixes.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test writes its files into its
        /// own temporary folder.
        /// </summary>
        private TestData data = new TestData();

        [Theory]
        [InlineData("4728123N01012345E", 47.46872, 10.20575, "47.46872°N 10.20575°E 1234m")]
        [InlineData("4728123S01012345W", -47.46872, -10.20575, "47.46872°S 10.20575°W 1234m")]
        public void CoordinateParse_ReadsMinutesWithThreeDecimals_AndSignOfHemisphere(string text, double latitude, double longitude, string shown)
        {
            // Worked example: 4728123 is 47 degrees and 28.123 minutes, and 28.123 / 60 gives
            // 47.46872; 01012345 is 10 degrees and 12.345 minutes, giving 10.20575.
            Coordinate coordinate = Coordinate.Parse(text, "1234");
            Assert.Equal(latitude, coordinate.Latitude, 5);
            Assert.Equal(longitude, coordinate.Longitude, 5);
            Assert.Equal(1234, coordinate.Altitude);
            // Commas are swapped for points so that the check also passes under cultures that
            // print a comma as the decimal separator.
            Assert.Equal(shown, coordinate.ToString().Replace(',', '.'));
        }

        [Theory]
        [InlineData("4728123X01012345E")]
        [InlineData("4728123N01012345Q")]
        [InlineData("4728123N")]
        public void CoordinateParse_RejectsWrongHemisphereLetterOrShortText(string text)
        {
            // Assert.Throws matches the exact type, so a subclass of Exception would fail this
            // test.
            Exception e = Assert.Throws<Exception>(() => Coordinate.Parse(text));
            Assert.Equal("Invalid coordinate format.", e.Message);
        }

        [Fact]
        public void IgcFixes_HaveLocalTime_AndGpsAltitudeOnlyOnValidFix()
        {
            TimeSpan time = new TimeSpan(13, 0, 0);
            // HFDTE140712 dates the file 14 July 2012, the photo's day, and Fix writes the times
            // as UTC.
            IGCFile igc = new IGCFile(data.File("flight.igc", "HFDTE140712",
                TestData.Fix(time, TestData.Position, 'A', 1234),
                TestData.Fix(time + TimeSpan.FromSeconds(5), TestData.Position, 'V', 1300)));
            List<Trackpoint> fixes = igc.Trackpoints.ToList();
            // The fix was written as UTC, so an equal local time shows that reading the file
            // converts it back.
            Assert.Equal(time, fixes[0].Time);
            Assert.Equal(1234, fixes[0].Coordinate.Altitude);
            // The fix marked V keeps no GPS altitude and reads as 0.
            Assert.Equal(0, fixes[1].Coordinate.Altitude);
        }

        [Theory]
        [InlineData("HFDTE140712", "LXXX")]
        [InlineData("AXXX001", "B1300004728123N01012345EA0000001234")]
        public void IgcFile_WithoutDateOrFix_IsInvalid(string first, string second)
        {
            // The first case has a date but no B record; the second has a fix but no HFDTE date
            // line.
            Exception e = Assert.Throws<Exception>(() => new IGCFile(data.File("flight.igc", first, second)));
            Assert.Equal("Invalid IGC file.", e.Message);
        }

        [Fact]
        public void Photo_GetsNoPositionFromAnotherDay_OrFromFixMoreThanTenSecondsAway()
        {
            TimeSpan time = TestData.PhotoTime.TimeOfDay;
            DataController controller = TestData.Controller();
            // One flight has a fix at the photo's exact time but on 15 July; the other has fixes
            // 11 seconds before and after, just past the limit.
            controller.AddIgcFilesAsync(new string[]
            {
                data.File("other-day.igc", "HFDTE150712", TestData.Fix(time, TestData.Position, 'A', 1234)),
                data.File("far.igc", "HFDTE140712",
                    TestData.Fix(time - TimeSpan.FromSeconds(11), TestData.Position, 'A', 1234),
                    TestData.Fix(time + TimeSpan.FromSeconds(11), TestData.Position, 'A', 1234))
            }, null);
            // Both flights must be listed before the photo is added, or the photo could be read
            // with no flights to match.
            TestData.WaitFor(() => controller.IGCFiles.Count == 2);
            controller.AddImageFilesAsync(new string[] { data.Photo("IMG_1.jpg") }, null);
            TestData.WaitFor(() => controller.ImageFiles.Count == 1);
            Assert.False(controller.ImageFiles[0].Coordinate.HasValue);
        }

        [Fact]
        public void Photo_LoadedWhileFlightLoads_GetsPositionFromIt()
        {
            SerialContext context = new SerialContext();
            SynchronizationContext.SetSynchronizationContext(context);
            DataController controller = new DataController();
            // The UI thread is busy while the photo and then the flight are read.
            ManualResetEvent busy = new ManualResetEvent(false);
            // This step blocks the context's single thread, so every later step queues up behind
            // it.
            context.Post(delegate { busy.WaitOne(); }, null);
            // A count of zero means the blocking step has been taken off the queue and is running.
            TestData.WaitFor(() => context.Pending == 0);
            controller.AddImageFilesAsync(new string[] { data.Photo("IMG_1.jpg") }, null);
            // The photo add has posted two steps that cannot run yet.
            TestData.WaitFor(() => context.Pending == 2);
            controller.AddIgcFilesAsync(new string[] { data.File("flight.igc", "HFDTE140712", TestData.Fix(TestData.PhotoTime.TimeOfDay, TestData.Position, 'A', 1234)) }, null);
            TestData.WaitFor(() => context.Pending == 4);
            ManualResetEvent done = new ManualResetEvent(false);
            // The done step is queued after all four, so once it runs the photo and flight steps
            // have all finished in order.
            context.Post(delegate { done.Set(); }, null);
            busy.Set();
            Assert.True(done.WaitOne(10000));
            Assert.True(controller.ImageFiles[0].Coordinate.HasValue);
        }

        [Fact]
        public void Photo_WithPosition_KeepsIt()
        {
            TimeSpan time = TestData.PhotoTime.TimeOfDay;
            DataController controller = TestData.Controller();
            controller.AddImageFilesAsync(new string[] { data.Photo("IMG_1.jpg") }, null);
            TestData.WaitFor(() => controller.ImageFiles.Count == 1);
            // The fix lies 5 seconds after the photo, within range, so the photo takes this
            // position.
            controller.AddIgcFilesAsync(new string[] { data.File("first.igc", "HFDTE140712", TestData.Fix(time + TimeSpan.FromSeconds(5), TestData.Position, 'A', 1234)) }, null);
            TestData.WaitFor(() => controller.ImageFiles[0].Coordinate.HasValue);

            // The steps run in order, so the second flight's are done once the third is listed.
            controller.AddIgcFilesAsync(new string[]
            {
                data.File("second.igc", "HFDTE140712", TestData.Fix(time, "4729000N01013000E", 'A', 1300)),
                data.File("third.igc", "HFDTE150712", TestData.Fix(time, TestData.Position, 'A', 1234))
            }, null);
            TestData.WaitFor(() => controller.IGCFiles.Count == 3);
            // The second flight's fix is closer in time but the photo keeps the first position and
            // its altitude of 1234.
            Assert.Equal(1234, controller.ImageFiles[0].Coordinate.Value.Altitude);
        }
    }
}
