using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PhotoTrack.Logic;
using Xunit;

namespace PhotoTrack.Tests
{
    /// <summary>
    /// Runs the posted steps one after another on one thread, as the UI thread does for the
    /// program's Async work.
    /// </summary>
    internal class SerialContext : SynchronizationContext
    {
        private BlockingCollection<Action> steps = new BlockingCollection<Action>();

        public SerialContext()
        {
            Thread thread = new Thread(delegate()
            {
                foreach (Action step in steps.GetConsumingEnumerable())
                {
                    step();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The steps posted and not yet started.
        /// </summary>
        public int Pending
        {
            get
            {
                return steps.Count;
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            steps.Add(delegate { d(state); });
        }
    }

    /// <summary>
    /// Makes the files the tests read: the fixture photo, taken 14 July 2012 at 13:05:22 camera
    /// time, and IGC files with fixes at given local times.
    /// </summary>
    internal class TestData
    {
        public static readonly DateTime PhotoTime = new DateTime(2012, 7, 14, 13, 5, 22);
        public const string Position = "4728123N01012345E";

        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TestData()
        {
            Directory.CreateDirectory(folder);
        }

        public string Photo(string name)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "photo.jpg"), path);
            return path;
        }

        public string File(string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// A B record at the given local time of day on the photo's day, written as UTC as an IGC
        /// logger does.
        /// </summary>
        public static string Fix(TimeSpan local, string position, char validity, int gpsAltitude)
        {
            DateTime utc = TimeZone.CurrentTimeZone.ToUniversalTime(PhotoTime.Date + local);
            return "B" + utc.ToString("HHmmss") + position + validity + "00000" + gpsAltitude.ToString("00000");
        }

        /// <summary>
        /// A DataController whose Async steps run in order on one thread, as in the program.
        /// </summary>
        public static DataController Controller()
        {
            SynchronizationContext.SetSynchronizationContext(new SerialContext());
            return new DataController();
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
            Assert.True(condition(), "timed out");
        }
    }
}
