/*
 * A progress window that fills a ten-step bar once a second and then closes itself.
 */
using System;
using System.Windows.Forms;

namespace RalriDor
{
    public partial class SettingDefaults : Form
    {
        private int nUpdateTime;

        public SettingDefaults()
        {
            InitializeComponent();
            nUpdateTime = 0;
            settingDefaultsTimer.Interval = 1000;
            settingDefaultsTimer.Start();
        }

        private void settingDefaultsTimer_Tick(object sender, EventArgs e)
        {
            nUpdateTime += 1;
            // Ticks 1 to 10 advance the bar; the eleventh tick, about eleven seconds after
            // opening, closes the form.
            if (nUpdateTime <= 10)
            {
                pbSettingDefaults.Value = nUpdateTime;
                settingDefaultsTimer.Start();
            }
            else
            {
                this.Close();
            }
        }
    }
}
