/*
 * Opens an image to read its EXIF capture time, tag 0x0132, and exposes the parts of its path and
 * the date and time of day of that moment. The file is open only during construction. A load
 * failure becomes "Could not open image file.", while an unreadable date just leaves Created null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Text;
using System.Drawing.Imaging;

namespace PhotoTrack.Logic
{
    internal class ImageFile
    {
        private string path;
        private DateTime? created = null;

        public ImageFile(string path)
        {
            try
            {
                this.path = path;
                using (Image image = Image.FromFile(path))
                {
                    foreach (PropertyItem p in image.PropertyItems)
                    {
                        if (p.Id == 0x0132) // PropertyTag.DateTime
                        {
                            string valueStr = Encoding.Default.GetString(p.Value);
                            // The EXIF text ends in a NUL character, which is removed before
                            // parsing.
                            valueStr = valueStr.Substring(0, valueStr.Length - 1);
                            try
                            {
                                // A malformed value is ignored and leaves created null, so the
                                // photo cannot be matched to a flight.
                                created = DateTime.ParseExact(valueStr, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture);
                            }
                            catch (Exception)
                            {
                            }
                            // Only the first DateTime tag is read.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Could not open image file.", e);
            }
        }

        public string Imagename
        {
            get
            {
                return System.IO.Path.GetFileNameWithoutExtension(path);
            }
        }

        public string Filename
        {
            get
            {
                return System.IO.Path.GetFileName(path);
            }
        }

        public string DirectoryName
        {
            get
            {
                return System.IO.Path.GetDirectoryName(path);
            }
        }

        public string Path
        {
            get
            {
                return path;
            }
        }

        public DateTime? Created
        {
            get
            {
                return created;
            }
        }

        public DateTime? Date
        {
            get
            {
                if (created.HasValue)
                {
                    // This is midnight of the capture day, compared with IGCFile.Date when
                    // matching.
                    return new DateTime(created.Value.Year, created.Value.Month, created.Value.Day);
                }
                else
                {
                    return null;
                }
            }
        }

        public TimeSpan? Time
        {
            get
            {
                if (created.HasValue)
                {
                    // This is the time of day without a date, compared with track point times.
                    return new TimeSpan(created.Value.Hour, created.Value.Minute, created.Value.Second);
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
