// Stand-in for the commercial zip library C1.C1Zip, which no package registry here serves. It holds
// only the members that PhotoTrack's KmzWriter calls, and hands the real work to
// System.IO.Compression's ZipArchive, so the archives it writes open in any zip tool.
using System;
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
    /// <summary>
    /// A zip file that is being written.
    /// </summary>
    public class C1ZipFile
    {
        private ZipArchive archive;
        private C1ZipEntries entries;

        /// <summary>
        /// Creates the zip file at path, replacing any file that is there.
        /// </summary>
        public void Create(string path)
        {
            archive = new ZipArchive(new FileStream(path, FileMode.Create), ZipArchiveMode.Create);
            entries = new C1ZipEntries(archive);
        }

        public C1ZipEntries Entries
        {
            get
            {
                return entries;
            }
        }

        /// <summary>
        /// Writes the zip's directory and closes the file.
        /// </summary>
        public void Close()
        {
            archive.Dispose();
        }
    }

    /// <summary>
    /// The entries of a C1ZipFile.
    /// </summary>
    public class C1ZipEntries
    {
        private ZipArchive archive;

        internal C1ZipEntries(ZipArchive archive)
        {
            this.archive = archive;
        }

        /// <summary>
        /// Adds the content of the file fileName as the entry entryName.
        /// </summary>
        public void Add(string fileName, string entryName)
        {
            using (Stream source = File.OpenRead(fileName))
            {
                Write(entryName, source, CompressionLevel.Optimal);
            }
        }

        /// <summary>
        /// Returns a stream whose content becomes the entry entryName once the stream is closed.
        /// </summary>
        public Stream OpenWriter(string entryName, bool compress)
        {
            return new EntryWriter(this, entryName, compress ? CompressionLevel.Optimal : CompressionLevel.NoCompression);
        }

        private void Write(string entryName, Stream source, CompressionLevel level)
        {
            using (Stream target = archive.CreateEntry(entryName, level).Open())
            {
                source.CopyTo(target);
            }
        }

        /// <summary>
        /// Keeps what is written in memory, since the archive takes one entry at a time.
        /// </summary>
        private class EntryWriter : MemoryStream
        {
            private C1ZipEntries entries;
            private string entryName;
            private CompressionLevel level;

            public EntryWriter(C1ZipEntries entries, string entryName, CompressionLevel level)
            {
                this.entries = entries;
                this.entryName = entryName;
                this.level = level;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && entries != null)
                {
                    Position = 0;
                    entries.Write(entryName, this, level);
                    entries = null;
                }
                base.Dispose(disposing);
            }
        }
    }
}
