/*
 * Pairs a position with the local time of day it was recorded, without a date. IGCFile builds
 * these, and matching compares Time with a photo's time of day.
 */
using System;

namespace PhotoTrack.Logic
{
    internal struct Trackpoint
    {
        private Coordinate coordinate;
        private TimeSpan time;

        public Trackpoint(Coordinate coordinate, TimeSpan time)
        {
            this.coordinate = coordinate;
            this.time = time;
        }

        public Coordinate Coordinate
        {
            get
            {
                return coordinate;
            }
            set
            {
                this.coordinate = value;
            }
        }

        public TimeSpan Time
        {
            get
            {
                return time;
            }
            set
            {
                this.time = value;
            }
        }
    }
}
