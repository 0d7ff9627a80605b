namespace PhotoTrack.Logic
{
    /// <summary>
    /// The options of one KMZ file: whether the photos go into the archive, where the placemarks
    /// find them, whether they show the photo names and whether the flight tracks are added.
    /// </summary>
    internal struct KmzSettings
    {
        public bool embedImages;
        public bool useRemotePath;
        public string remotePath;
        public bool displayImageNames;
        public bool includeTracks;
    }
}
