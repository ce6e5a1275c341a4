/*
 * Holds one cluster of the ISODATA classification: its center vector with one value per band, the
 * samples assigned to it, and statistics derived from them. The caller fills SampleList and
 * SampleNum, then calls CalClassCenter before CalAverageDistance and CalMaxStandDev, because both
 * measure samples against the current center. SampleNum is kept apart from SampleList.Count and
 * every loop trusts it, so the two must be updated together.
 */
using System;
using System.Collections.Generic;

namespace MapClassify
{
    class ClassInfo
    {
        private String className;

        public String ClassName
        {
            get { return className; }
            set { className = value; }
        }

        /// <summary>
        /// 分类中心
        /// </summary>
        private double[] classCenter;
        /// <summary>
        ///一次迭代后的类别中心
        /// </summary>
        private double[] previousCenter;

        public double[] ClassCenter
        {
            get { return classCenter; }
            set { classCenter = value; }
        }

        public double[] PreviousCenter
        {
            get { return previousCenter; }
            set { previousCenter = value; }
        }

        /// <summary>
        /// 样本数量
        /// </summary>
        private int sampleNum;

        public int SampleNum
        {
            get { return sampleNum; }
            set { sampleNum = value; }
        }

        /// <summary>
        /// 平均距离
        /// </summary>
        private double averageDist;

        public double AverageDist
        {
            get { return averageDist; }
            set { averageDist = value; }
        }

        /// <summary>
        /// 最大标准差
        /// </summary>
        private double maxStandDev;

        public double MaxStandDev
        {
            get { return maxStandDev; }
            set { maxStandDev = value; }
        }

        /// <summary>
        /// 是否已被合并
        /// </summary>
        private bool isCombined = false;

        public bool IsCombined
        {
            get { return isCombined; }
            set { isCombined = value; }
        }

        /// <summary>
        /// 各类别中的样本
        /// </summary>
        private List<Sample> sampleList = new List<Sample>();

        public List<Sample> SampleList
        {
            get { return sampleList; }
            set { sampleList = value; }
        }

        private int m_bandNumber;

        /// <summary>
        /// Both center arrays are sized to the band count and start at zero; every loop in this
        /// class runs over bandNumber bands.
        /// </summary>
        public ClassInfo(int bandNumber)
        {
            this.m_bandNumber = bandNumber;
            this.classCenter = new double[bandNumber];
            this.previousCenter = new double[bandNumber];
        }

        /// <summary>
        /// Per-band mean of the first SampleNum samples, truncated toward zero by the int cast:
        /// band values 3 and 6 average 4.5, which is stored as 4.
        /// </summary>
        public void CalClassCenter()
        {
            for (int i = 0; i < this.m_bandNumber; i++)
            {
                double valueI = 0;
                for (int j = 0; j < this.SampleNum; j++)
                    valueI = valueI + this.SampleList[j].Values[i];
                this.ClassCenter[i] = (int)(valueI / this.SampleNum);
            }
        }

        /// <summary>
        /// Mean absolute deviation from the center over all bands and samples together: with 2
        /// bands and 2 samples whose deviations are 1, 3, 2 and 2, the result is 8/4 = 2. It uses
        /// the center as last computed, so CalClassCenter must run first.
        /// </summary>
        public void CalAverageDistance()
        {
            double averageDistance = 0;
            for (int band = 0; band < this.m_bandNumber; band++)
            {
                for (int number = 0; number < this.sampleNum; number++)
                    averageDistance += Math.Abs(this.sampleList[number].Values[band] - this.classCenter[band]);
            }
            this.averageDist = averageDistance / (this.m_bandNumber * this.sampleNum);
        }

        /// <summary>
        /// Population standard deviation per band, dividing by N rather than N-1, then the largest
        /// value across bands. For example, band values 2 and 4 around center 3 give sqrt(2/2) = 1.
        /// </summary>
        public void CalMaxStandDev()
        {
            double[] result = new double[this.m_bandNumber];
            for (int band = 0; band < this.m_bandNumber; band++)
            {
                double sumVar = 0;
                for (int number = 0; number < this.sampleNum; number++)
                    sumVar += Math.Pow(this.sampleList[number].Values[band] - this.classCenter[band], 2);
                result[band] = Math.Sqrt(sumVar / this.sampleNum);
            }
            this.maxStandDev = result[0];
            for (int band = 0; band < this.m_bandNumber; band++)
            {
                if (this.maxStandDev < result[band])
                    this.maxStandDev = result[band];
            }
        }

        /// <summary>
        /// Compares the two centers band by band with exact floating-point equality and returns
        /// true at the first band that differs.
        /// </summary>
        public bool IsCenterChanged()
        {
            for (int i = 0; i < this.m_bandNumber; i++)
            {
                if (this.previousCenter[i] != this.classCenter[i])
                    return true;
            }
            return false;
        }
    }
}
