/*
 * Checks FileSizeFormatProvider.FormatFileSize under the invariant culture: bytes print with no
 * space before the unit, each larger unit divides by 1024 more, and a negative size throws.
 */
using System;
using System.Globalization;
using Xunit;

namespace Telvotia.Tests
{
    public class FileSizeFormatProviderTests
    {
        static string Format(long size)
        {
            return FileSizeFormatProvider.FormatFileSize(size, null, null, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void BytesHaveNoSpaceAndEachUnitStepDividesBy1024()
        {
            Assert.Equal("512.0B", Format(512));
            Assert.Equal("1,023.0B", Format(1023));
            // 1536 / 1024 = 1.5, so this is the first value shown in kB.
            Assert.Equal("1.5 kB", Format(1536));
            Assert.Equal("1.0 MB", Format(0x100000));
            Assert.Equal("2.5 GB", Format(0xA0000000));
            Assert.Equal("1.0 TB", Format(0x10000000000));
        }

        [Fact]
        public void NegativeSizeIsRejected()
        {
            Assert.Throws<ArgumentException>(() => Format(-1));
        }
    }
}
