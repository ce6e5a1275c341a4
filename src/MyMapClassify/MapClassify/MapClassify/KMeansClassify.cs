/*
 * Clusters every pixel of a multi-band Map into ClassNum groups with k-means and paints the result
 * as a colour image. Execute drives the whole run. CopyValuesToSample turns the bands into one
 * Sample per pixel, and InitClassCenter seeds one center per class from distinct random pixels.
 * Assignment by GetClassID and center updates then repeat until no class reports a moved center.
 * The sample array and the band data share the pixel index row * Samples + col. CopyValuesToSample
 * must run before InitClassCenter, because the seeds are read from the samples.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MapClassify
{
    public class KMeansClassify
    {
        /// <summary>
        /// Number of clusters, used as the bound of every class loop; GetClassID reads distance[0],
        /// so at least one class is needed.
        /// </summary>
        private int classNum;

        /// <summary>
        /// 获取或设置分类数目
        /// </summary>
        public int ClassNum
        {
            get { return classNum; }
            set { classNum = value; }
        }

        private Map m_map;


        /// <summary>
        /// One ClassInfo per class; InitClassCenter appends them in order, and the list index is
        /// the class ID given to pixels.
        /// </summary>
        private List<ClassInfo> classList = new List<ClassInfo>();


        /// <summary>
        /// One Sample per pixel, indexed row * Samples + col, filled by CopyValuesToSample.
        /// </summary>
        private Sample[] sampleCollection;


        public KMeansClassify(Map map,int num)
        {
            //传入参数
            m_map = map;
            ClassNum = num;
        }


        /// <summary>
        /// Returns a new image where each pixel has the random colour picked for its class.
        /// </summary>
        public Image Execute()
        {
            //将影像的数据值赋给sample
            CopyValuesToSample();

            //初始化类别中心
            InitClassCenter();
            

            bool isChanged = true;
            do
            {
                // Memberships are rebuilt from scratch on each pass, so lists and counts are
                // cleared before pixels are reassigned.
                for (int i = 0; i < classNum; i++)
                {          
                    classList[i].SampleList.Clear();
                    classList[i].SampleNum = 0;
                }      

                for (int i = 0; i < m_map.Samples * m_map.Lines; i++)
                {

                    int classID = this.GetClassID(sampleCollection[i]);
                    
                    classList[classID].SampleList.Add(sampleCollection[i]);
                    classList[classID].SampleNum += 1;


                }

                // The current center is saved as PreviousCenter before CalClassCenter recomputes
                // it from the members, so IsCenterChanged has both to compare.
                for (int i = 0; i < classNum; i++)
                {
                    for (int j = 0; j < m_map.BandNumber; j++)
                    {
                        classList[i].PreviousCenter[j] = classList[i].ClassCenter[j];
                    }

                    classList[i].CalClassCenter();
                    
                }

                // One class reporting a moved center is enough to run another pass, and the rest
                // are not checked. Only when every class reports no change does isChanged end
                // false and stop the loop.
                for (int i = 0; i < classNum; i++)
                {
                    if (classList[i].IsCenterChanged())
                    {
                        isChanged = true;
                        break;
                    }
                    else
                    {
                        isChanged = false;
                    }
                }
                

            } while (isChanged);

            // Writes each final class ID onto the list entry and onto the array entry at row *
            // Samples + col, so the colouring pass below can read IDs in row order.
            for (int i = 0; i < classList.Count; i++)
            {
                for (int j = 0; j < classList[i].SampleNum; j++)
                {
                    classList[i].SampleList[j].ClassID = i;
                    int row = classList[i].SampleList[j].RowID;
                    int col = classList[i].SampleList[j].ColID;

                    sampleCollection[row * m_map.Samples + col].ClassID = i;
                }
            }

            byte[] bytesR = new byte[m_map.Samples * m_map.Lines];
            byte[] bytesG = new byte[m_map.Samples * m_map.Lines];
            byte[] bytesB = new byte[m_map.Samples * m_map.Lines];

            Random rand = new Random();

            List<int> colorR = new List<int>();
            List<int> colorG = new List<int>();
            List<int> colorB = new List<int>();


            // Picks one colour per class; rand.Next(0, 255) yields 0 to 254. The product (r - g) *
            // (r - b) * (g - b) is zero when any two channels are equal, e.g. 10, 10, 200. Such a
            // draw is repeated until all three channels differ.
            for(int i=0;i<classNum;i++)
            {
                int r=0;
                int g=0;
                int b=0;


                bool isFound = true;
                do
                {
                     r = rand.Next(0,255);
                     g = rand.Next(0,255);
                     b = rand.Next(0,255);

                     if ((r - g)*(r-b)*(g-b)==0)
                         isFound = true;
                     else
                         isFound = false;

                }while(isFound);

                colorR.Add(r);
                colorG.Add(g);
                colorB.Add(b);

            }

            int k = 0;

            // k walks the pixels in the same row-major order as i * Samples + j, so the two
            // indexes stay equal.
            for (int i = 0; i < m_map.Lines; i++)
            {
                for (int j = 0; j < m_map.Samples; j++)
                {
                    bytesR[k] = (byte)colorR[sampleCollection[i * m_map.Samples + j].ClassID];
                    bytesG[k] = (byte)colorG[sampleCollection[i * m_map.Samples + j ].ClassID];
                    bytesB[k] = (byte)colorB[sampleCollection[i * m_map.Samples + j].ClassID];
                    k++;
                }
            }


            return To32Bitmap(bytesR, bytesG, bytesB, m_map.Samples, m_map.Lines);

        }

        /// <summary>
        /// 辗转将map中的所有数据放入样本集合
        /// </summary>
        private void CopyValuesToSample()
        {
            sampleCollection = new Sample[m_map.Samples * m_map.Lines];

            for (int i = 0; i < m_map.BandNumber; i++)
            {
                for (int j = 0; j < m_map.Bands[i].Lines; j++)
                {
                    for (int k = 0; k < m_map.Bands[i].Samples; k++)
                    {
                        // Band 0 creates each Sample with room for BandNumber values, and later
                        // bands only fill their own slot, so the bands must be visited from index
                        // 0 upward.
                        if (i == 0)
                        {
                            sampleCollection[j * m_map.Samples + k] = new Sample(j, k, m_map.BandNumber);
                            sampleCollection[j * m_map.Samples + k].Values[i] = m_map.Bands[i].Data[j * m_map.Samples + k];
                        }
                        else
                        {
                            sampleCollection[j * m_map.Samples + k].Values[i] = m_map.Bands[i].Data[j * m_map.Samples + k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据用户输入的类别数目，初始化聚类的中心
        /// </summary>
        private void InitClassCenter()
        {
            List<long> sampleId ;



            // Draws ClassNum pixel indexes in [0, Samples * Lines) and redraws the whole set if
            // any two coincide, so every class starts from a different pixel.
            bool find = true;
            do
            {
                sampleId = new List<long>();
                find = false;
                Random rand = new Random();

                for (int i = 0; i < classNum; i++)
                {
                    long id = rand.Next(0, m_map.Samples * m_map.Lines);

                    sampleId.Add(id);
                }

                for (int i = 0; i < sampleId.Count; i++)
                {
                    for (int j = i + 1; j < sampleId.Count; j++)
                    {
                        if (sampleId[i] == sampleId[j])
                        {
                            find = true;
                        }
                    }
                }

            } while (find);
             // Each center copies the band values of its seed pixel; class i gets the i-th drawn
             // index.
             for (int i = 0; i < classNum; i++)
             {
                 ClassInfo classinfo = new ClassInfo(m_map.BandNumber);

                 long id = sampleId[i];

                 for (int j = 0; j < m_map.BandNumber; j++)
                 {
                     classinfo.ClassCenter[j] = sampleCollection[id].Values[j];
                 }

                 classList.Add(classinfo);
             }

        }


        /// <summary>
        /// 获取某样本所属于的最近类别ID
        /// </summary>
        /// <param name="pSample">输入的某个样本</param>
        /// <returns></returns>
        private int GetClassID(Sample pSample)
        {
            // Distance is the sum of absolute band differences; values (10, 20) against center
            // (13, 16) give 3 + 4 = 7.
            double[] distance = new double[classNum];

            for (int i = 0; i < classNum; i++)
            {
                for (int j = 0; j < m_map.BandNumber; j++)
                {
                    distance[i] += Math.Abs(pSample.Values[j] - classList[i].ClassCenter[j]);
                }
            }

            int classId = 0;

            double min = distance[0];

            // The strict comparison keeps the lowest index on ties: distances [5, 3, 3] give class
            // 1.
            for (int i = 0; i < classNum; i++)
            {
                if (min > distance[i])
                {
                    min = distance[i];
                    classId = i;
                }
            }

            return classId;
        }


        /// <summary>
        /// Packs three per-pixel byte planes into a 32-bit bitmap of width × height, four bytes per
        /// pixel, and returns an image decoded from a BMP copy in memory.
        /// </summary>
        public Image To32Bitmap(byte[] bytesR, byte[] bytesG, byte[] bytesB, int width, int height)
        {
            Bitmap image = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData bmpData = image.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr iPtr = bmpData.Scan0;
            int bytes = image.Width * image.Height * 4;
            byte[] rgbValues = new byte[bytes];
            // Byte offset i belongs to pixel i / 4; e.g. offset 8 reads entry 2 of each plane.
            for (int i = 0; i < bytes; i += 4)
            {
                rgbValues[i] = bytesR[i / 4]; // B
                rgbValues[i + 1] = bytesG[i / 4]; // G
                rgbValues[i + 2] = bytesB[i / 4]; // R      
            }
            System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, iPtr, bytes);         //转换成功  
            image.UnlockBits(bmpData);    //解锁内存区域  
            // The stream is rewound after saving so FromStream decodes from its start.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Position = 0;
            return Image.FromStream(ms);
        }
    }

}
