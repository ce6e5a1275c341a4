/*
 * Lets the user map bands of a loaded Map to red, green and blue: each combo box lists every band
 * name, and OK passes the three chosen names to the map.
 */
using System;
using System.Windows.Forms;

namespace MapClassify
{
    public partial class BandForm : Form
    {
        /// <summary>
        /// 要显示的影像
        /// </summary>
        private Map m_map;

        public BandForm(Map map)
        {
            InitializeComponent();
            m_map = map;

            foreach (Band band in map.Bands)
            {
                redComboBox.Items.Add(band.BandName);
                greenComboBox.Items.Add(band.BandName);
                blueComboBox.Items.Add(band.BandName);
            }

            //默认显示band1、band2、band3，波段不足时用band1
            redComboBox.SelectedIndex = 0;
            // With fewer than three bands the missing channels fall back to index 0; for example,
            // two bands give red 0, green 1 and blue 0.
            greenComboBox.SelectedIndex = map.Bands.Length > 1 ? 1 : 0;
            blueComboBox.SelectedIndex = map.Bands.Length > 2 ? 2 : 0;
        }

        /// <summary>
        /// 用选择的波段生成显示的影像
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            m_map.CreateShowBands(redComboBox.Text, greenComboBox.Text, blueComboBox.Text);
        }
    }
}
