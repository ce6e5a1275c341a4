using System.Drawing;
using Xunit;

namespace MapClassify.Tests
{
    public class MapTests
    {
        [Fact]
        public void CreateShowBandsShowsChosenBandsAsRedGreenBlue()
        {
            byte[] data = new byte[4 * 3 * 3];
            // Three bands of 4 x 3 bytes sit one after another. The offsets 10, 100 and 200 keep
            // each band's values apart, so a swapped channel shows up.
            for (int k = 0; k < 12; k++)
            {
                data[k] = (byte)(10 + k);
                data[12 + k] = (byte)(100 + k);
                data[24 + k] = (byte)(200 + k);
            }
            Map map = EnviImage.Open(4, 3, data);

            map.CreateShowBands("band3", "band1", "band2");

            Bitmap bmp = new Bitmap(map.BmpMap);
            Assert.Equal(new Size(4, 3), bmp.Size);
            for (int k = 0; k < 12; k++)
            {
                // Pixel k is at column k % 4 and row k / 4. For example, k = 5 is (1, 1).
                Color c = bmp.GetPixel(k % 4, k / 4);
                Assert.Equal(new[] { 200 + k, 10 + k, 100 + k }, new int[] { c.R, c.G, c.B });
            }
        }
    }
}
