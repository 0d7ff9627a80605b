/*
 * Loads a flight log in IGC format. The HFDTE header gives the flight date, and each B record
 * gives a track point with position, altitude and local time of day. The constructor reads the
 * whole file and throws "Invalid IGC file." on any read or parse error, or when the date or the
 * track points are missing. A constructed object therefore has a date and at least one point.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

namespace PhotoTrack.Logic
{
    internal class IGCFile
    {
        private string path;
        private DateTime date;
        private List<Trackpoint> trackpoints = new List<Trackpoint>();

        public IGCFile(string path)
        {
            string errorMsg = "Invalid IGC file.";
            this.path = path;
            bool hasDate = false;
            try
            {
                // FileMode.Open needs the file to exist; the stream is opened for reading only,
                // with default sharing.
                using (StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read)))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        if (line.StartsWith("HFDTE"))
                        {
                            // Characters 5–10 are day, month and two-digit year. A later HFDTE
                            // line replaces the date.
                            date = DateTime.ParseExact(line.Substring(5, 6), "ddMMyy", CultureInfo.InvariantCulture);
                            hasDate = true;
                        }
                        else if (line.StartsWith("B"))
                        {
                            // The B record time is UTC. It is turned into local time on the
                            // flight's date, with that day's offset, so it compares with the EXIF
                            // camera time, which has no zone.
                            DateTime timeTmp = DateTime.ParseExact(line.Substring(1, 6), "HHmmss", CultureInfo.InvariantCulture);
                            // B records read before the HFDTE line are placed on the default date,
                            // because date is not yet set.
                            timeTmp = TimeZone.CurrentTimeZone.ToLocalTime(date.Add(timeTmp.TimeOfDay));
                            // Only the local time of day is kept and the date is dropped, so a
                            // point past local midnight gets a small time. E.g. 23:30 UTC at
                            // offset +2 becomes 01:30.
                            TimeSpan time = new TimeSpan(0, timeTmp.Hour, timeTmp.Minute, timeTmp.Second);
                            string altitude;
                            // Character 24 is the fix validity. With 'A', the altitude is the five
                            // digits at positions 30–34; otherwise 0 is used.
                            if (line[24] == 'A')
                            {
                                altitude = line.Substring(30, 5);
                            }
                            else
                            {
                                altitude = "0";
                            }
                            // Characters 7–23 are the 17-character position that Coordinate.Parse
                            // reads.
                            Coordinate coordinate = Coordinate.Parse(line.Substring(7, 17), altitude);
                            trackpoints.Add(new Trackpoint(coordinate, time));
                        }
                    }
                }
            }
            catch(Exception e)
            {
                throw new Exception(errorMsg, e);
            }
            if (! hasDate || trackpoints.Count == 0)
            {
                throw new Exception(errorMsg);
            }
        }

        public string Filename
        {
            get
            {
                return System.IO.Path.GetFileName(path);
            }
        }

        public DateTime Date
        {
            get
            {
                return date;
            }
        }

        public TimeSpan Start
        {
            get
            {
                // The constructor ensures at least one point, so index 0 exists.
                return trackpoints[0].Time;
            }
        }

        public TimeSpan Landing
        {
            get
            {
                return trackpoints[trackpoints.Count - 1].Time;
            }
        }

        public IEnumerable<Trackpoint> Trackpoints
        {
            get
            {
                // The points are yielded in file order without handing out the list itself.
                foreach (Trackpoint trackpoint in trackpoints)
                {
                    yield return trackpoint;
                }
            }
        }

        public int CountTrackpoints
        {
            get
            {
                return trackpoints.Count;
            }
        }
    }
}
