using System.IO;
using System.Linq;
using Xunit;

namespace MapClassify.Tests
{
    public class OprFileTests
    {
        [Fact]
        public void OpenReadsHeaderAndOneSliceOfBytesPerBand()
        {
            // Each value 0..35 is distinct, so band b must be exactly bytes b*12 to b*12+11. For
            // example, band2 holds 12..23.
            byte[] data = Enumerable.Range(0, 4 * 3 * 3).Select(i => (byte)i).ToArray();

            Map map = EnviImage.Open(4, 3, data);

            Assert.Equal(4, map.Samples);
            Assert.Equal(3, map.Lines);
            Assert.Equal(3, map.BandNumber);
            Assert.Equal(new[] { "band1", "band2", "band3" }, map.Bands.Select(b => b.BandName));
            for (int b = 0; b < 3; b++)
                Assert.Equal(data.Skip(b * 12).Take(12), map.Bands[b].Data);
        }

        [Fact]
        public void OpenReadsAnImageThatIsOpenElsewhereForReading()
        {
            Map map = new Map();
            map.MapName = EnviImage.Write(4, 3, new byte[36]);

            // This handle shares only reading, so Open succeeds only if it asks for read access
            // alone.
            using (new FileStream(map.MapName, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.True(OprFile.Open(map));
        }

        [Fact]
        public void OpenWithoutHeaderFails()
        {
            Map map = new Map();
            map.MapName = EnviImage.Write(4, 3, new byte[36]);
            // Only the header is removed and the data file stays, so the failure comes from the
            // missing header.
            File.Delete(map.MapName + ".hdr");

            Assert.False(OprFile.Open(map));
        }
    }
}
