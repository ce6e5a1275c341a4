using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace MapClassify.Tests
{
    /// <summary>
    /// 在临时文件夹中写小的ENVI影像（头文件 + BSQ字节），并像 Map.GetData 那样用 OprFile 打开
    /// </summary>
    static class EnviImage
    {
        public static string Write(int samples, int lines, byte[] data)
        {
            string dir = Path.Combine(Path.GetTempPath(), "MapClassify.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "image");
            File.WriteAllBytes(file, data);
            File.WriteAllText(file + ".hdr", "ENVI\nsamples = " + samples + "\nlines = " + lines +
                "\nbands = " + data.Length / (samples * lines) + "\ninterleave = bsq\n");
            return file;
        }

        public static Map Open(int samples, int lines, byte[] data)
        {
            Map map = new Map();
            map.MapName = Write(samples, lines, data);
            Assert.True(OprFile.Open(map));
            return map;
        }

        /// <summary>
        /// 左半暗、右半亮的影像，组内各像元的值略有不同
        /// </summary>
        public static Map TwoGroups(int samples, int lines, int bands)
        {
            int half = samples / 2;
            byte[] data = new byte[samples * lines * bands];
            for (int b = 0; b < bands; b++)
                for (int i = 0; i < lines; i++)
                    for (int j = 0; j < samples; j++)
                        data[(b * lines + i) * samples + j] = (byte)((j < half ? 20 : 200) + i * half + j % half + b);
            return Open(samples, lines, data);
        }

        /// <summary>
        /// 分类影像与map同样大小，左半一种颜色，右半另一种颜色
        /// </summary>
        public static void AssertTwoGroups(Map map, Image image)
        {
            Bitmap bmp = new Bitmap(image);
            Assert.Equal(new Size(map.Samples, map.Lines), bmp.Size);
            Color left = bmp.GetPixel(0, 0);
            Color right = bmp.GetPixel(map.Samples - 1, 0);
            Assert.NotEqual(left, right);
            for (int i = 0; i < map.Lines; i++)
                for (int j = 0; j < map.Samples; j++)
                    Assert.Equal(j < map.Samples / 2 ? left : right, bmp.GetPixel(j, i));
        }
    }
}
