/*
 * Holds one band of a raster image: its name, its width (Samples) and height (Lines), and its gray
 * values as a flat byte array. The sized constructor allocates Data from the two dimensions. The
 * parameterless one leaves Data null and both sizes zero. Changing Samples or Lines later does not
 * resize Data.
 */
using System;

namespace MapClassify
{
    public class Band
    {
        private String bandName;

        public String BandName
        {
            get { return bandName; }
            set { bandName = value; }
        }

        private int samples;

        public int Samples
        {
            get { return samples; }
            set { samples = value; }
        }

        private int lines;

        public int Lines
        {
            get { return lines; }
            set { lines = value; }
        }

        /// <summary>
        /// 存储波段数据
        /// </summary>
        private byte[] data;

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public Band()
        {
        }

        public Band(int samples, int lines, String bandName)
        {
            this.Samples = samples;
            this.Lines = lines;
            this.BandName = bandName;
            // Data holds one byte per pixel, so 100 samples by 50 lines gives a 5000-byte array.
            data = new byte[Samples * Lines];
        }
    }
}
