/*
 * Turns a byte count into a short readable size by dividing it by the largest binary unit it
 * reaches and appending that unit's letter and a byte name.
 */
using System;

namespace Telvotia
{
    class FileSizeFormatProvider
    {
        public static string FormatFileSize(long size)
        {
            // Falls back to the defaults below: "B" and one decimal place.
            return FormatFileSize(size, null, null, null);
        }

        public static string FormatFileSize(long size, string byteName, string numberFormat,  IFormatProvider formatProvider)
        {
            // Only negatives are rejected; zero gives "0.0B".
            if (size < 0)
                throw new ArgumentException(null, "size");

            if (byteName == null)
            {
                byteName = "B";
            }

            if (string.IsNullOrEmpty(numberFormat))
            {
                numberFormat = "N1";
            }

            // Decimal keeps the fraction from each division and holds any non-negative long.
            decimal fileSize = size;
            string suffix = null;

            // Thresholds are 2^60, 2^50, 2^40, 2^30, 2^20 and 1024 bytes, and the first one
            // reached wins: 3,221,225,472 bytes becomes 3 with suffix G, printed "3.0 GB" in an
            // English culture.
            if (fileSize >= 0x1000000000000000)
            {
                fileSize /= 0x1000000000000000;
                suffix = "E";
            }
            else if (fileSize >= 0x4000000000000)
            {
                fileSize /= 0x4000000000000;
                suffix = "P";
            }
            else if (fileSize >= 0x10000000000)
            {
                fileSize /= 0x10000000000;
                suffix = "T";
            }
            else if (fileSize >= 0x40000000)
            {
                fileSize /= 0x40000000;
                suffix = "G";
            }
            else if (fileSize >= 0x100000)
            {
                fileSize /= 0x100000;
                suffix = "M";
            }
            else if (fileSize >= 1024)
            {
                fileSize /= 1024;
                suffix = "k";
            }

            // Sizes under 1024 keep a null suffix, which string concatenation treats as empty.
            if (suffix != null)
            {
                suffix = " " + suffix;
            }

            // One decimal place unless numberFormat says otherwise, in the current culture when
            // formatProvider is null. For example 1536 gives "1.5 kB", and 512 gives "512.0B" with
            // no space.
            return string.Format(formatProvider, "{0:" + numberFormat + "}" + suffix + byteName, fileSize);
        }
    }
}
