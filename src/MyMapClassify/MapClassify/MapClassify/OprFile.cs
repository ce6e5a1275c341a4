/*
 * Loads a raster whose size comes from a text header beside the data file. Open reads the header
 * first and only then the binary data, because ReadData sizes its bands from Samples, Lines and
 * BandNumber as set by ReadHeader.
 */
using System;
using System.IO;


namespace MapClassify
{
    public class OprFile
    {


        public static bool Open(Map map)
        {
            if (!ReadHeader(map))
            {
                //头文件无法打开
                return false;
            }
            else
            {
                ReadData(map);
                return true;
            }
        }

        /// <summary>
        /// 读map的头文件，赋值给map中的相关字段
        /// </summary>
        /// <param name="map">传入的map</param>
        /// <returns></returns>
        public static bool ReadHeader(Map map)
        {
            //打开头文件
            StreamReader sr = null;

            try
            {
                 // The header path is the data path with ".hdr" appended, e.g. image.dat gives
                 // image.dat.hdr; any failure to open it returns false.
                 sr = new StreamReader(map.MapName + ".hdr");
            }
            catch (Exception)
            {
                return false;
            }


            string line = null;

            while ((line = sr.ReadLine()) != null)
            {
                //"samples = 20604"
                string[] sArray = line.Split('=');

                // Only lines with exactly one '=' are used, and only the keys samples, lines and
                // bands are kept. Other lines are ignored, and a non-numeric value for a kept key
                // makes Convert.ToInt32 throw.
                if (sArray.Length == 2)
                {
                    switch (sArray[0].Trim())
                    {
                        case "samples":
                            map.Samples = Convert.ToInt32(sArray[1].Trim());
                            break;

                        case "lines":
                            map.Lines = Convert.ToInt32(sArray[1].Trim());
                            break;


                        case "bands":
                             map.BandNumber = Convert.ToInt32(sArray[1].Trim());
                            break;
                    }
                }

            }


           


            sr.Close();

            return true;
        }


        /// <summary>
        /// 从图像文件中读取数值
        /// </summary>
        /// <param name="map"></param>
        public static void ReadData(Map map)
        {
            BinaryReader br = new BinaryReader(new FileStream(map.MapName, FileMode.Open, FileAccess.Read));

            //创建字段数组
            map.Bands = new Band[map.BandNumber];

            for (int id = 0; id < map.BandNumber; id++)
            {
                map.Bands[id] = new Band(map.Samples, map.Lines, "band" + (id + 1));
                map.Bands[id].Data = br.ReadBytes(map.Samples * map.Lines);

            }


            br.Close();
        }
    }
}
