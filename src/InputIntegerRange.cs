using System;
using System.Windows.Forms;

namespace RalriDor
{
    public partial class InputIntegerRange : Form
    {
        private String szDataName;
        /// <summary>
        /// A positive initial end turns on range mode. Zero or less means a single value, and the
        /// end box is disabled.
        /// </summary>
        public InputIntegerRange(String szName, int nInitialRangeStart, int nInitialRangeEnd, int nMaxValue)
        {
            InitializeComponent();
            lblStartData.Text = szName;
            numRangeStart.Maximum = nMaxValue;
            numRangeEnd.Maximum = nMaxValue;
            szDataName = szName;

            if (0 < nInitialRangeEnd)
            {
                cbEnterRange.Checked = true;
                lblStartData.Text = "Starting " + szDataName;
                lblEndData.Text = "Ending " + szDataName;
            }
            else
            {
                numRangeEnd.Enabled = false;
                lblEndData.Text = "";
            }
            // Setting Checked above already ran the CheckedChanged handler with start still 0, so
            // the end minimum is 1 here. Values outside Minimum..Maximum throw. A single value
            // leaves the disabled end box at 0.
            numRangeStart.Value = nInitialRangeStart;
            numRangeEnd.Value = Math.Max(nInitialRangeEnd, 0);
        }

        public bool isDataRange()
        {
            return (cbEnterRange.Checked);
        }

        public int getStartValue()
        {
            return ((int)numRangeStart.Value);
        }

        public int getEndValue()
        {
            return ((int)numRangeEnd.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cbEnterRange_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnterRange.Checked)
            {
                lblStartData.Text = "Starting " + szDataName;
                lblEndData.Text = "Ending " + szDataName;
                numRangeEnd.Enabled = true;
                // The end is forced one above the start, but not above the maximum, so a range
                // covers at least two values unless the start is the maximum. For example, start 5
                // gives end 6 with minimum 6.
                numRangeEnd.Value = Math.Min(numRangeStart.Value + 1, numRangeEnd.Maximum);
                numRangeEnd.Minimum = Math.Min(numRangeStart.Value + 1, numRangeEnd.Maximum);
            }
            else
            {
                lblStartData.Text = szDataName;
                lblEndData.Text = "";
                numRangeEnd.Enabled = false;
            }
        }

        private void numRangeStart_Leave(object sender, EventArgs e)
        {
            // Raising Minimum above the current end also raises the end value to match. Minimum
            // stays within Maximum, which a higher Minimum would raise.
            numRangeEnd.Minimum = Math.Min(numRangeStart.Value + 1, numRangeEnd.Maximum);
        }

    }
}
