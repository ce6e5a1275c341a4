/*
 * Dialog that collects the six ISODATA parameters. Each property reads its up-down control at the
 * moment it is called and converts the decimal value, so callers must read them before the form is
 * disposed.
 */
using System.Windows.Forms;

namespace MapClassify
{
    public partial class IsodataForm : Form
    {
        /// <summary>
        /// 获取预期类别数
        /// </summary>
        public int ClassNum
        {
            // The explicit decimal-to-int casts in the integer properties truncate any fractional
            // part, so 4.7 becomes 4, while the double properties keep fractions.
            get { return (int)classNumUpDown.Value; }
        }

        /// <summary>
        /// 获取最少样本数，样本数少于它的类被去除
        /// </summary>
        public int MinSample
        {
            get { return (int)minSampleUpDown.Value; }
        }

        /// <summary>
        /// 获取最大标准差，超过它的类可以分裂
        /// </summary>
        public double StandardDevi
        {
            get { return (double)standardDeviUpDown.Value; }
        }

        /// <summary>
        /// 获取最小类间距离，中心距离小于它的类可以合并
        /// </summary>
        public double ClassDistance
        {
            get { return (double)classDistanceUpDown.Value; }
        }

        /// <summary>
        /// 获取每次迭代最多合并的类对数
        /// </summary>
        public int CombinePair
        {
            get { return (int)combinePairUpDown.Value; }
        }

        /// <summary>
        /// 获取迭代次数
        /// </summary>
        public int IterativeNum
        {
            get { return (int)iterativeNumUpDown.Value; }
        }

        public IsodataForm()
        {
            InitializeComponent();
        }
    }
}
