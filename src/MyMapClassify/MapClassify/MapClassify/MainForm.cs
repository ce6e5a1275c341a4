/*
 * Main window that loads an image into a Map, then lets the user choose display bands or run
 * K-Means or ISODATA classification, each result replacing the picture box image. All dialogs are
 * modal, and their values are read inside the using block, before the form is disposed. The shared
 * map field is replaced only after a successful load.
 */
using System;
using System.Windows.Forms;

namespace MapClassify
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 当前打开的影像
        /// </summary>
        private Map map;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开影像，成功后启用其余菜单并选择显示波段
        /// </summary>
        private void openMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh Map is loaded first so that a failed open leaves the previous image and map
            // untouched.
            Map newMap = new Map();

            if (newMap.GetData())
            {
                map = newMap;
                bandMenuItem.Enabled = true;
                kMeansMenuItem.Enabled = true;
                isodataMenuItem.Enabled = true;
                // The band dialog opens straight after loading, so a composite appears only if the
                // user confirms a band choice.
                bandMenuItem_Click(sender, e);
            }
            else if (newMap.MapName != null)
            {
                //已选择文件，但头文件无法打开
                MessageBox.Show(this, "无法打开影像：找不到或无法读取头文件 " + newMap.MapName + ".hdr", "打开影像", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 选择显示的red、green、blue波段并显示合成影像
        /// </summary>
        private void bandMenuItem_Click(object sender, EventArgs e)
        {
            using (BandForm form = new BandForm(map))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    pictureBox.Image = map.BmpMap;
                }
            }
        }

        /// <summary>
        /// 按用户输入的分类数目进行K-Means分类并显示结果
        /// </summary>
        private void kMeansMenuItem_Click(object sender, EventArgs e)
        {
            using (KMeansForm form = new KMeansForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // ClassNum is read before the using block disposes the form, because the
                    // property reads the control directly.
                    pictureBox.Image = new KMeansClassify(map, form.ClassNum).Execute();
                }
            }
        }

        /// <summary>
        /// 按用户输入的六个参数进行ISODATA分类并显示结果
        /// </summary>
        private void isodataMenuItem_Click(object sender, EventArgs e)
        {
            using (IsodataForm form = new IsodataForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    pictureBox.Image = new IsodataClassify(map, form.ClassNum, form.MinSample, form.StandardDevi,
                        form.ClassDistance, form.CombinePair, form.IterativeNum).Execute();
                }
            }
        }
    }
}
