/*
 * Clusters the pixels of a multi-band Map with an ISODATA scheme and renders the result as a color
 * image. Execute drives everything: it picks random centers, copies band values into one Sample
 * per pixel, assigns each pixel to the nearest center by summed absolute band difference, and
 * drops small classes. Each iteration then may split spread-out classes, merges close pairs
 * through CalDistCollection, SortDistColl and Combine, drops small classes again, and recomputes
 * centers. classList and m_num are the shared state every step reads, and m_num must stay equal to
 * classList.Count. Every reassignment after the first empties each class before InitClassify
 * refills it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MapClassify
{
    class IsodataClassify
    {
        private int classNum;

        public int ClassNum
        {
            get { return classNum; }
            set { classNum = value; }
        }
        private int minSample;

        public int MinSample
        {
            get { return minSample; }
            set { minSample = value; }
        }
        private double standardDevi;

        public double StandardDevi
        {
            get { return standardDevi; }
            set { standardDevi = value; }
        }
        private double classDistance;

        public double ClassDistance
        {
            get { return classDistance; }
            set { classDistance = value; }
        }
        private int combinePair;

        public int CombinePair
        {
            get { return combinePair; }
            set { combinePair = value; }
        }
        private int iterativeNum;

        public int IterativeNum
        {
            get { return iterativeNum; }
            set { iterativeNum = value; }
        }
        /// <summary>
        /// 总体平均距离
        /// </summary>
        private double allAverageDist = 0;

        /// <summary>
        /// 分类结果序列
        /// </summary>
        private List<ClassInfo> classList = new List<ClassInfo>();
        /// <summary>
        /// 类间距离的集合
        /// </summary>
        private List<Dist> distColl = new List<Dist>();

        private Map m_map;

        private int m_num;

        private Sample[] sampleCollection;

        /// <summary>
        /// num serves as both the target class count (classNum) and the starting count m_num. min,
        /// dev, dist, pair and inter set, in order, the minimum class size, the split threshold on
        /// standard deviation, the merge threshold on center distance, the number of merges per
        /// iteration and the iteration count.
        /// </summary>
        public IsodataClassify(Map pMap, int num, int min, double dev, double dist, int pair, int inter)
        {
            this.m_map = pMap;
            this.ClassNum = num;
            this.MinSample = min;
            this.StandardDevi = dev;
            this.ClassDistance = dist;
            this.CombinePair = pair;
            this.IterativeNum = inter;
            this.m_num = num;
        }

        /// <summary>
        /// ISODATA分类计算
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Image Execute()
        {
            //选取初始分类中心
            this.SelInitCenter();
            //把各个波段中的数据转存在一个Sample类型的类中
            this.CopyValuesToSample();
            //初始分类
            this.InitClassify();
            //去除样本数过少的类
            this.DecreaseClass();
            // If DecreaseClass dropped classes, the surviving classes are emptied and every pixel
            // is reassigned to the remaining centers.
            if (this.m_num < this.classNum)
            {
                for (int i = 0; i < this.m_num; i++)
                {
                    this.classList[i].SampleList.Clear();
                    this.classList[i].SampleNum = 0;
                }
                this.InitClassify();
            }
            //计算当前类中心
            for (int i = 0; i < this.m_num; i++)
            {
                this.classList[i].CalClassCenter();
                this.classList[i].CalAverageDistance();
            }
            CalAllAverDist();
            //迭代次数
            for (int iterative = 1; iterative <= this.iterativeNum; iterative++)
            {
                // flag selects splitting (true) or merging only (false). Example with classNum 6:
                // m_num 3 (≤ 6/2) splits, m_num 12 (≥ 2·6) merges, and otherwise odd iterations
                // split and even ones merge. The merge step after this block runs on every
                // iteration regardless of flag.
                bool flag;
                // On the last iteration the merge threshold becomes 0, so SortDistColl keeps only
                // pairs whose centers coincide exactly.
                if (iterative == this.iterativeNum)
                {
                    //最后一次迭代不合并
                    this.classDistance = 0;
                    flag = false;
                }
                else if (this.m_num <= this.classNum / 2)
                {
                    //类别数不超过期望值的一半时进行分裂
                    flag = true;
                }
                else if (iterative % 2 == 0 || this.m_num >= 2 * this.classNum)
                {
                    //奇数次迭代分裂，偶数次迭代合并
                    flag = false;
                }
                else
                {
                    flag = true;
                }

                if (flag)
                {
                    List<int> indexColl = new List<int>();
                    for (int i = 0; i < this.m_num; i++)
                    {
                        this.classList[i].CalMaxStandDev();
                        // A class splits when its largest band deviation exceeds the limit and it
                        // is also either wider than average and larger than 2·(minSample+1), or
                        // classes are few. ClassSplit appends two children, so indexColl records
                        // the parent index for removal after the loop.
                        if ((this.classList[i].MaxStandDev > this.standardDevi &&
                            this.classList[i].AverageDist > this.allAverageDist &&
                            this.classList[i].SampleNum > 2 * (this.minSample + 1)) ||
                        (this.classList[i].MaxStandDev > this.standardDevi && this.m_num <= this.classNum / 2))
                        {
                            //如果某类样本中各波段上最大标准差大于给定值，且该类别平均距离大于总体平均距离
                            //且该类别样本数大于2倍的给定的最小样本数加一，或者类别数不超过期望值的一半且最大标准差大于给定值
                            //则把该类分解为两类
                            ClassSplit(this.classList[i]);
                            indexColl.Add(i);
                        }
                    }
                    //把列表中的被分裂的类删除
                    for (int i = 0; i < indexColl.Count; i++)
                    {
                        // Indices were collected in ascending order, so removing from the last one
                        // keeps earlier indices valid; the appended children sit after every
                        // parent and are not affected.
                        this.classList.RemoveAt(indexColl[indexColl.Count - i - 1]);
                        this.m_num--;
                    }
                    //类别数目小于期望值，或有类被分裂（新类中还没有样本）
                    if (this.m_num < this.classNum || indexColl.Count > 0)
                    {
                        for (int i = 0; i < this.m_num; i++)
                        {
                            this.classList[i].SampleList.Clear();
                            this.classList[i].SampleNum = 0;
                        }
                        //赋予新的中心值
                        this.InitClassify();
                    }
                    this.DecreaseClass();
                    //类别数目小于期望值
                    if (this.m_num < this.classNum)
                    {
                        for (int i = 0; i < this.m_num; i++)
                        {
                            this.classList[i].SampleList.Clear();
                            this.classList[i].SampleNum = 0;
                        }
                        //赋予新的中心值
                        this.InitClassify();
                    }
                    for (int i = 0; i < this.m_num; i++)
                    {
                        this.classList[i].CalClassCenter();
                        this.classList[i].CalAverageDistance();
                    }
                    CalAllAverDist();
                }

                //计算各类别中心间的距离
                CalDistCollection();
                //排序集合
                SortDistColl();
                // The distance list is rebuilt, sorted and filtered to pairs within classDistance,
                // then Combine merges up to combinePair of them. distColl is cleared at the end of
                // each iteration, so pairs built on old indices never carry over.
                Combine();
                //类别数目小于期望值
                if (this.m_num < this.classNum)
                {
                    for (int i = 0; i < this.m_num; i++)
                    {
                        this.classList[i].SampleList.Clear();
                        this.classList[i].SampleNum = 0;
                    }
                    //赋予新的中心值
                    this.InitClassify();
                }
                this.DecreaseClass();
                //类别数目小于期望值
                if (this.m_num < this.classNum)
                {
                    for (int i = 0; i < this.m_num; i++)
                    {
                        this.classList[i].SampleList.Clear();
                        this.classList[i].SampleNum = 0;
                    }
                    //赋予新的中心值
                    this.InitClassify();
                }
                // Centers are recomputed from the current members before allAverageDist, because
                // CalAllAverDist weights each class's AverageDist.
                for (int i = 0; i < this.m_num; i++)
                {
                    this.classList[i].CalClassCenter();
                    this.classList[i].CalAverageDistance();
                }
                //计算新的平均距离
                CalAllAverDist();
                this.distColl.Clear();
            }
            //迭代结束
            //把sample数组中的类别赋值给sampleCollection中的样本
            for (int i = 0; i < classList.Count; i++)
            {
                // Each sample's ClassID becomes its class's final list position. It is written
                // both on the list entry and on the sampleCollection pixel at row·Samples+col,
                // which the coloring loop reads.
                for (int j = 0; j < classList[i].SampleNum; j++)
                {
                    classList[i].SampleList[j].ClassID = i;
                    int row = classList[i].SampleList[j].RowID;
                    int col = classList[i].SampleList[j].ColID;
                    sampleCollection[row * this.m_map.Samples + col].ClassID = i;
                }
            }

            byte[] dataR = new byte[this.m_map.Samples * this.m_map.Lines];
            byte[] dataG = new byte[this.m_map.Samples * this.m_map.Lines];
            byte[] dataB = new byte[this.m_map.Samples * this.m_map.Lines];
            Random rand = new Random();
            List<int> colorR = new List<int>();
            List<int> colorG = new List<int>();
            List<int> colorB = new List<int>();
            for (int i = 0; i < m_num; i++)
            {
                //随机生成类别颜色
                int r = 0, g = 0, b = 0;
                // Draws colors until all three channels differ, since (r-g)(r-b)(g-b) is zero
                // exactly when two channels are equal; for example, (10,10,200) is redrawn.
                // Next(0,255) yields values from 0 to 254.
                bool isFound = true;
                while (isFound)
                {
                    r = rand.Next(0, 255);
                    g = rand.Next(0, 255);
                    b = rand.Next(0, 255);
                    if ((r - g) * (r - b) * (g - b) == 0)
                        isFound = true;
                    else
                        isFound = false;
                }
                colorR.Add(r);
                colorG.Add(g);
                colorB.Add(b);
            }

            // index equals i·Samples+j, so the three planes are filled in row-major order,
            // matching the pixel indexing used elsewhere.
            int index = 0;
            for (int i = 0; i < this.m_map.Lines; i++)
            {
                for (int j = 0; j < this.m_map.Samples; j++)
                {
                    dataR[index] = (byte)colorR[sampleCollection[i * this.m_map.Samples + j].ClassID];
                    dataG[index] = (byte)colorG[sampleCollection[i * this.m_map.Samples + j].ClassID];
                    dataB[index] = (byte)colorB[sampleCollection[i * this.m_map.Samples + j].ClassID];
                    index = index + 1;
                }
            }
            return To32Bitmap(dataR, dataG, dataB, this.m_map.Samples, this.m_map.Lines);
        }

        /// <summary>
        /// 随机生成第一次迭代时类中心点
        /// </summary>
        private void SelInitCenter()
        {
            // Each of the classNum centers gets a random integer from 0 to 255 per band, because
            // the upper bound of Next is exclusive. The list is only appended to, and this runs
            // once at the start of Execute.
            Random rand = new Random();
            for (int i = 0; i < classNum; i++)
            {
                ClassInfo classInfo = new ClassInfo(this.m_map.BandNumber);
                for (int j = 0; j < m_map.BandNumber; j++)
                    classInfo.ClassCenter[j] = rand.Next(0, 256);
                classList.Add(classInfo);
            }
        }

        /// <summary>
        /// 初始分类
        /// </summary>
        private void InitClassify()
        {
            // Adds every pixel to its nearest class without clearing first, so callers empty each
            // class beforehand. SampleNum is incremented alongside the list to keep the two equal.
            for (int i = 0; i < this.m_map.Lines; i++)
            {
                for (int j = 0; j < this.m_map.Samples; j++)
                {
                    int classId = GetClassID(sampleCollection[i * this.m_map.Samples + j]);
                    classList[classId].SampleList.Add(sampleCollection[i * this.m_map.Samples + j]);
                    classList[classId].SampleNum += 1;
                }
            }
        }

        /// <summary>
        /// 把各个波段的值保存在Sample类的一个数组中
        /// </summary>
        private void CopyValuesToSample()
        {
            // Band 0 creates each Sample with its row and column, and later bands only fill
            // Values[i]. So band 0 must be processed first, and every band must share the map's
            // Lines and Samples, because indexing uses the map's width.
            this.sampleCollection = new Sample[this.m_map.Samples * this.m_map.Lines];
            for (int i = 0; i < this.m_map.BandNumber; i++)
            {
                for (int j = 0; j < this.m_map.Bands[i].Lines; j++)
                {
                    for (int k = 0; k < this.m_map.Bands[i].Samples; k++)
                    {
                        if (i == 0)
                        {
                            this.sampleCollection[j * this.m_map.Samples + k] = new Sample(j, k, this.m_map.BandNumber);
                            this.sampleCollection[j * this.m_map.Samples + k].Values[i] = this.m_map.Bands[i].Data[j * this.m_map.Samples + k];
                        }
                        else
                            this.sampleCollection[j * this.m_map.Samples + k].Values[i] = this.m_map.Bands[i].Data[j * this.m_map.Samples + k];
                    }
                }
            }
        }

        /// <summary>
        /// 根据一个样本去求它所属的类别
        /// </summary>
        /// <param name="pSample"></param>
        /// <returns></returns>
        private int GetClassID(Sample pSample)
        {
            // Distance is the sum of absolute band differences. Example: sample (10,20) against
            // centers (12,18) and (10,25) gives 4 and 5, so class 0 wins. The strict comparison
            // keeps the lowest index on ties.
            double[] distance = new double[this.m_num];
            for (int i = 0; i < this.m_num; i++)
            {
                for (int j = 0; j < this.m_map.BandNumber; j++)
                {
                    distance[i] += Math.Abs(pSample.Values[j] - this.classList[i].ClassCenter[j]);
                }
            }
            int result = 0;
            double minDist = distance[0];
            for (int i = 0; i < this.m_num; i++)
            {
                if (minDist > distance[i])
                {
                    minDist = distance[i];
                    result = i;
                }
            }
            return result;
        }

        /// <summary>
        /// 去除样本数过少的类
        /// </summary>
        private void DecreaseClass()
        {
            // n captures the count at the start because m_num drops inside the loop. Removal runs
            // from the highest collected index down so earlier indices stay valid, and pixels of
            // dropped classes are then redistributed to the surviving classes.
            int n = this.m_num;
            List<int> indexColl = new List<int>();
            for (int i = 0; i < n; i++)
            {
                if (this.classList[i].SampleNum < this.minSample)
                {
                    indexColl.Add(i);
                    this.m_num -= 1;
                }
            }
            for (int i = 0; i < indexColl.Count; i++)
            {
                this.classList.RemoveAt(indexColl[indexColl.Count - i - 1]);
            }
            //被去除的类中的样本重新归入最近的类
            if (indexColl.Count > 0)
            {
                for (int i = 0; i < this.m_num; i++)
                {
                    this.classList[i].SampleList.Clear();
                    this.classList[i].SampleNum = 0;
                }
                this.InitClassify();
            }
        }

        /// <summary>
        /// 计算总体平均距离：各类平均距离按样本数加权的平均值
        /// </summary>
        private void CalAllAverDist()
        {
            double sumDist = 0;
            for (int i = 0; i < m_num; i++)
                sumDist += (classList[i].AverageDist * classList[i].SampleNum);
            // Weighted by SampleNum and divided by the total pixel count, which equals the sum of
            // SampleNum once every pixel is assigned. For example, classes of 100 and 300 pixels
            // at distances 2 and 6 give (200+1800)/400 = 5.
            allAverageDist = sumDist / (this.m_map.Lines * this.m_map.Samples);
        }

        /// <summary>
        /// 把一个类分裂成两个新类：把原来类中心各波段的值分别加上和减去0.5倍的最大标准差
        /// </summary>
        /// <param name="pClassInfo"></param>
        private void ClassSplit(ClassInfo pClassInfo)
        {
            ClassInfo classInfo1 = new ClassInfo(this.m_map.BandNumber);
            ClassInfo classInfo2 = new ClassInfo(this.m_map.BandNumber);
            // Children are placed MaxStandDev/2 above and below the parent center on every band;
            // for example, center 100 with deviation 8 gives 104 and 96. They are appended without
            // samples and m_num grows by 2, and the caller removes the parent.
            for (int j = 0; j < this.m_map.BandNumber; j++)
            {
                double k = 0.5;
                classInfo1.ClassCenter[j] = pClassInfo.ClassCenter[j] + k * pClassInfo.MaxStandDev;
                classInfo2.ClassCenter[j] = pClassInfo.ClassCenter[j] - k * pClassInfo.MaxStandDev;
            }
            this.classList.Add(classInfo1);
            this.classList.Add(classInfo2);
            this.m_num += 2;
        }

        /// <summary>
        /// 求出每类中心点之间的距离(各波段差值的绝对值之和)，加入距离集合
        /// </summary>
        private void CalDistCollection()
        {
            // Each unordered pair i<j is listed once, so m classes give m(m-1)/2 entries. Distance
            // uses the same absolute-difference sum as GetClassID.
            for (int i = 0; i < m_num; i++)
            {
                for (int j = i + 1; j < m_num; j++)
                {
                    double distValue = 0;
                    for (int k = 0; k < this.m_map.BandNumber; k++)
                        distValue = distValue + Math.Abs(this.classList[i].ClassCenter[k] - this.classList[j].ClassCenter[k]);
                    Dist dist = new Dist();
                    dist.ClassI = i;
                    dist.ClassJ = j;
                    dist.DistValue = distValue;
                    this.distColl.Add(dist);
                }
            }
        }

        /// <summary>
        /// 将类间距离按照从小到大排列
        /// </summary>
        private void SortDistColl()
        {
            // Sorts by appending: each pass finds the smallest entry not yet marked IsAdded,
            // appends a copy and marks the original. The first count entries are the originals,
            // which are then removed from the end backwards. Example: [5,2,8] becomes [2,5,8].
            double minDist = double.MaxValue;
            int minIndex = 0;
            int count = distColl.Count;
            for (int j = 0; j < count; j++)
            {
                for (int k = 0; k < count; k++)
                {
                    if (distColl[k].IsAdded == false)
                    {
                        if (minDist > distColl[k].DistValue)
                        {
                            minDist = distColl[k].DistValue;
                            minIndex = k;
                        }
                    }
                }
                Dist distInfoTemp = new Dist();
                distInfoTemp.ClassI = distColl[minIndex].ClassI;
                distInfoTemp.ClassJ = distColl[minIndex].ClassJ;
                distInfoTemp.DistValue = distColl[minIndex].DistValue;
                distColl.Add(distInfoTemp);
                distColl[minIndex].IsAdded = true;
                minIndex = 0;
                minDist = double.MaxValue;
            }
            for (int j = 0; j < count; j++)
            {
                distColl.RemoveAt(count - 1 - j);
            }

            // Cuts the sorted list at the first distance above classDistance. minIndex starts at
            // number, so nothing is removed when every pair is within the threshold. With a
            // threshold of 4, [2,5,8] keeps only [2].
            int number = distColl.Count;
            minIndex = number;
            for (int j = 0; j < number; j++)
            {
                if (distColl[j].DistValue > this.classDistance)
                {
                    minIndex = j;
                    break;
                }
            }
            number = distColl.Count;
            for (int j = minIndex; j < number; j++)
                distColl.RemoveAt(minIndex);
        }

        /// <summary>
        /// 把类间距离较小的两个类合并
        /// </summary>
        private void Combine()
        {
            // Walks pairs from closest to farthest, merging a pair only when neither class is
            // already used, until the list ends or combinePair merges are done. The merged center
            // is the sample-weighted mean; for example, 10 samples at 50 and 30 at 70 give
            // (500+2100)/40 = 65.
            int i = 0; int numCombined = 0;

            //将中心距离小于classDistance的类合并
            while (!(i == distColl.Count || numCombined == combinePair))
            {
                int classI = distColl[i].ClassI;
                int classJ = distColl[i].ClassJ;
                if (this.classList[classI].IsCombined == false && this.classList[classJ].IsCombined == false)
                {
                    ClassInfo classInfo = new ClassInfo(this.m_map.BandNumber);
                    //计算合并后的类的中心
                    for (int j = 0; j < this.m_map.BandNumber; j++)
                        classInfo.ClassCenter[j] = (classList[classI].SampleNum * classList[classI].ClassCenter[j] + classList[classJ].SampleNum * classList[classJ].ClassCenter[j]) / (classList[classI].SampleNum + classList[classJ].SampleNum);
                    for (int j = 0; j < classList[classI].SampleNum; j++)
                        classInfo.SampleList.Add(classList[classI].SampleList[j]);
                    for (int j = 0; j < classList[classJ].SampleNum; j++)
                        classInfo.SampleList.Add(classList[classJ].SampleList[j]);
                    classInfo.SampleNum = this.classList[classI].SampleNum + this.classList[classJ].SampleNum;
                    //将合并后的类加入列表中
                    classList.Add(classInfo);
                    //置被合并的类已被合并
                    classList[classI].IsCombined = true;
                    classList[classJ].IsCombined = true;
                    // New classes are appended at the end, so the pair indices into classList stay
                    // valid during the walk. m_num rises here and falls once per removed class,
                    // which nets one fewer class per merge.
                    this.m_num++;
                    numCombined++;
                }
                i++;
            }
            //删除列表中的类
            List<int> indexColl = new List<int>();
            for (int j = 0; j < classList.Count; j++)
            {
                if (classList[j].IsCombined)
                    indexColl.Add(j);
            }
            // All flagged classes are removed from the highest index down; the merged classes were
            // never flagged, so they remain.
            for (int j = 0; j < indexColl.Count; j++)
            {
                this.classList.RemoveAt(indexColl[indexColl.Count - j - 1]);
                this.m_num--;
            }
        }

        public System.Drawing.Image To32Bitmap(byte[] bytesR, byte[] bytesG, byte[] bytesB, int width, int height)
        {
            // Packs the three planes into four bytes per pixel, writing bytes 0 to 2 of each pixel
            // from bytesR, bytesG and bytesB, then copies the buffer into the locked bits. Rows
            // are written back to back, which matches 32-bit rows of width·4 bytes.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData bmpdata = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr iptr = bmpdata.Scan0;
            int len = bitmap.Width * bitmap.Height * 4;
            byte[] data = new byte[len];
            int colorIndex = 0;
            while (colorIndex < len)
            {
                data[colorIndex] = bytesR[colorIndex / 4];
                data[colorIndex + 1] = bytesG[colorIndex / 4];
                data[colorIndex + 2] = bytesB[colorIndex / 4];
                colorIndex = colorIndex + 4;
            }
            Marshal.Copy(data, 0, iptr, len);
            bitmap.UnlockBits(bmpdata);
            // The bitmap is encoded as BMP into memory, and the stream is rewound to 0 so
            // Image.FromStream reads it from the start.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
            memoryStream.Position = 0;
            return System.Drawing.Image.FromStream(memoryStream);
        }
    }
}
