/*
 * Represents one pixel at a given row and column. It holds that pixel's gray value in each band
 * and the class it belongs to. The constructor sizes Values by the band count, with every entry
 * zero. ClassID stays 0 until a caller assigns it.
 */
namespace MapClassify
{
    public class Sample
    {
        /// <summary>
        /// 行号
        /// </summary>
        private int rowID;

        public int RowID
        {
            get { return rowID; }
            set { rowID = value; }
        }

        /// <summary>
        /// 列号
        /// </summary>
        private int colID;

        public int ColID
        {
            get { return colID; }
            set { colID = value; }
        }

        /// <summary>
        /// 样本值，在不同波段，同一像元所对应的灰度值
        /// </summary>
        private int[] values;

        public int[] Values
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// 像元所属类别
        /// </summary>
        private int classID;

        public int ClassID
        {
            get { return classID; }
            set { classID = value; }
        }

        public Sample(int rowID, int colID, int bandNumber)
        {
            this.RowID = rowID;
            this.ColID = colID;
            // There is one slot per band, so a bandNumber of 3 gives indices 0 to 2, and a
            // negative bandNumber throws.
            this.Values = new int[bandNumber];
        }
    }
}
