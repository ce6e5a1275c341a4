/*
 * Records a distance value between two classes, identified by the indices ClassI and ClassJ, along
 * with an IsAdded flag.
 */
namespace MapClassify
{
    public class Dist
    {
        private double distValue;

        public double DistValue
        {
            get { return distValue; }
            set { distValue = value; }
        }

        private int classI;

        public int ClassI
        {
            get { return classI; }
            set { classI = value; }
        }

        private int classJ;

        public int ClassJ
        {
            get { return classJ; }
            set { classJ = value; }
        }

        /// <summary>
        /// Every new Dist starts as not added, and only callers change it through IsAdded.
        /// </summary>
        private bool isAdded = false;

        public bool IsAdded
        {
            get { return isAdded; }
            set { isAdded = value; }
        }
    }
}
