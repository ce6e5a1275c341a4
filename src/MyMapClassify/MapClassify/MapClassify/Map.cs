/*
 * Holds a multi-band raster read from disk (its size, its band data and three bands picked for
 * red, green and blue) and renders those three into a displayable image. GetData asks the user for
 * a file and hands the map to OprFile.Open, which fills Samples, Lines, BandNumber and Bands.
 * CreateShowBands then picks bands by name and calls CreateBMP, which writes BmpMap. Band Data is
 * one byte per pixel in row-major order, matching the Samples × Lines bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapClassify
{
    public class Map
    {

        #region 字段和属性

        //影像的bmp
        private Image bmpMap;
        /// <summary>
        /// 获取和设置显示的影像
        /// </summary>
        public Image BmpMap
        {
            get { return bmpMap; }
            set { bmpMap = value; }
        }



        //影像的所有波段
        private Band[] bands;
        /// <summary>
        /// 获取和设置影像的波段信息
        /// </summary>
        public Band[] Bands
        {
            get { return bands; }
            set { bands = value; }
        }


        //影像的名称
        private string mapName;
        /// <summary>
        /// 获取和设置影像的名称
        /// </summary>
        public string MapName
        {
            get { return mapName; }
            set { mapName = value; }
        }

        //显示影像中的red
        private Band rBand;
        /// <summary>
        /// 获取和设置显示影像的red波段
        /// </summary>
        public Band RBand
        {
            get { return rBand; }
            set { rBand = value; }
        }


        //显示影像中的green
        private Band gBand;
        /// <summary>
        /// 获取和设置显示影像的green波段
        /// </summary>
        public Band GBand
        {
            get { return gBand; }
            set { gBand = value; }
        }



        //显示影像中的blue
        private Band bBand;
        /// <summary>
        /// 获取和设置显示影像的blue波段
        /// </summary>
        public Band BBand
        {
            get { return bBand; }
            set { bBand = value; }
        }



        //影像中的列
        private int samples;
        /// <summary>
        /// 获取和设置影像中的列
        /// </summary>
        public int Samples
        {
            // Samples is the column count (pixels per row) and Lines the row count; both come from
            // the header.
            get { return samples; }
            set { samples = value; }
        }

        //影像中的行
        private int lines;
        /// <summary>
        /// 获取和设置影像中的行
        /// </summary>
        public int Lines
        {
            get { return lines; }
            set { lines = value; }
        }


        //影像的波段数
        private int bandNumber;
        /// <summary>
        /// 获取和设置影像的波段数
        /// </summary>
        public int BandNumber
        {
            // Number of bands; ReadData sizes Bands from it.
            get { return bandNumber; }
            set { bandNumber = value; }
        }
             
        #endregion

        public Map()
        {

        }



        /// <summary>
        /// 把用户选择的显示波段放入到Map类中的对应置换中
        /// </summary>
        /// <param name="rBandName">选择为red波段的名称</param>
        /// <param name="gBandName">选择为green波段的名称</param>
        /// <param name="bBandName">选择为blue波段的名称</param>
        public void CreateShowBands(string rBandName, string gBandName, string bBandName)
        {
            // Every band is checked against all three names, so one band may fill several
            // channels. If names repeat, the last match wins, and a name with no match leaves that
            // channel as it was.
            foreach (Band band in bands)
            {
                if (band.BandName == rBandName)
                {
                    RBand = band;
                }

                if (band.BandName == gBandName)
                {
                    GBand = band;
                }

                if (band.BandName == bBandName)
                {
                    BBand = band;
                }
            }

            CreateBMP();
        }




        /// <summary>
        /// 把制定的波段数据转换为bmp
        /// </summary>
        public void CreateBMP()
        {
            // The bitmap matches the raster size, so all three display bands must already be set
            // and each must hold Samples × Lines bytes.
            Bitmap btm = new Bitmap(Samples, Lines, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            System.Drawing.Imaging.BitmapData btmData = btm.LockBits(new System.Drawing.Rectangle(0, 0, btm.Width, btm.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            IntPtr btmPtr = btmData.Scan0;

            int bytes = btm.Width * btm.Height * 4;

            byte[] rgbValues = new byte[bytes];

            //copy the RGB values into the array
            System.Runtime.InteropServices.Marshal.Copy(btmPtr, rgbValues, 0, bytes);

            // For pixel counter / 4, byte offsets 0, 1 and 2 in Format32bppArgb are blue, green
            // and red, so BBand goes first; e.g. counter 8 is pixel 2. The fourth byte keeps the
            // value copied out of the new bitmap.
            for (int counter = 0; counter < bytes; counter += 4)
            {
                rgbValues[counter] = BBand.Data[counter / 4];
                rgbValues[counter + 1] = GBand.Data[counter / 4];
                rgbValues[counter + 2] = RBand.Data[counter / 4];
               
            }

            // Copy the RGB values back to the bitmap
            System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, btmPtr, bytes);

            // Unlock the bits.
            btm.UnlockBits(btmData);


            // The bitmap is encoded as BMP in memory and decoded again into BmpMap, replacing any
            // earlier image.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            btm.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp); 
            ms.Position = 0;

            bmpMap = Image.FromStream(ms);
        }

        /// <summary>
        /// Returns true only when the user picks a file and OprFile.Open succeeds; on cancel the
        /// map is left unchanged.
        /// </summary>
        public bool GetData()
        {
            OpenFileDialog ofd=new OpenFileDialog();

            ofd.Filter="所有文件(*.*)|*.*|头文件(.hdr)|*.hdr";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {              
                // The chosen path is the raw data file, and ReadHeader looks for the same path
                // with ".hdr" appended.
                mapName = ofd.FileName;

                if (!OprFile.Open(this))
                {
                    return false;
                }

            }

           
            else
            {
                return false;
            }


            
            return true;

        }
    }
}
