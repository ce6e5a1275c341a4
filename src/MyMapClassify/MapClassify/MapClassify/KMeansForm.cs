/*
 * Dialog with one up-down control whose value, truncated to int, is the requested class count.
 */
using System.Windows.Forms;

namespace MapClassify
{
    public partial class KMeansForm : Form
    {
        /// <summary>
        /// 获取用户输入的分类数目
        /// </summary>
        public int ClassNum
        {
            get { return (int)classNumUpDown.Value; }
        }

        public KMeansForm()
        {
            InitializeComponent();
        }
    }
}
