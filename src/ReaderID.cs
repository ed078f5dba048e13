/*
 * Shows a modal dialog for assigning a reader's model, optional features, hardware revision,
 * firmware version and serial number, and keeps a CSV log of assigned serials in the user profile
 * folder. The caller first calls setReaderID with the values already known, where -1 means
 * unknown. It then shows the form and, after OK, reads the chosen values back through the get
 * methods. The firmware build string decides which model entries the combo box offers. Fields that
 * arrive known are locked until Override is ticked. Pressing OK writes or updates the serial's row
 * in the CSV, and readSerialNumberFile proposes the next free serial from that same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalriDor
{
    /// <summary>
    /// The form's controls double as its state: the get methods read the values straight from the
    /// controls, so they must be called before the form is disposed.
    /// </summary>
    public class ReaderID : Form
    {
        /// <summary>
        /// Three tiers of model choice, set by setReaderID from the firmware build and checked
        /// again in its model switch: only E, E plus M, or E plus L and M.
        /// </summary>
        private enum eAllowedModelSelections : int
        {
            eAllowModelSelection_None = 0,
            eAllowModelSelection_M_Only,
            eAllowModelSelection_L_M
        };

        /// <summary>
        /// Minimum firmware for the L model as version, release and build; setReaderID packs these
        /// into one number, here 30205.
        /// </summary>
        private const int nModel_L_MinVersion = 3;
        private const int nModel_L_MinRelease = 2;
        private const int nModel_L_MinBuild = 5;
        /// <summary>
        /// Minimum firmware for the M model, which packs to 20503.
        /// </summary>
        private const int nModel_M_MinVersion = 2;
        private const int nModel_M_MinRelease = 5;
        private const int nModel_M_MinBuild = 3;

        /// <summary>
        /// Tier worked out by the latest setReaderID call; the constructor starts it at None.
        /// </summary>
        eAllowedModelSelections eAllowedModelSelection;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHWRevision;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.NumericUpDown numHWRevision;
        private System.Windows.Forms.NumericUpDown numSerialNumber;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbOverride;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.NumericUpDown numFWVersion;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.GroupBox gbOptionalFeatures;
        private System.Windows.Forms.CheckBox checkOptionalFeatureRS485;
        private System.Windows.Forms.CheckBox checkOptionalFeatureRelay;
        private System.Windows.Forms.CheckBox checkOptionalFeatureLED;
        private System.Windows.Forms.CheckBox checkOptionalFeatureEthernet;

        /// <summary>
        /// The tier is reset before the controls are built, so the form never offers L or M until
        /// setReaderID has judged a firmware build.
        /// </summary>
        public ReaderID()
        {
            eAllowedModelSelection = eAllowedModelSelections.eAllowModelSelection_None;
            InitializeComponent();
        }

        /// <summary>
        /// Proposes a serial number one above the highest serial logged in the CSV, but never below
        /// 4. With no file, or logged serials of 1 and 3, it returns 4; with serials 3 and 7 it
        /// returns 8.
        /// </summary>
        private int readSerialNumberFile()
        {
            int nDefaultSerialNum = 4;
            int nMaxSerialNum = -1;

            // writeSerialData builds the same path, so the proposal and the log always refer to
            // one file.
            string sFile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/ReaderIDs.csv";

            if (File.Exists(sFile))
            {

                FileStream f = new FileStream(sFile, FileMode.Open, FileAccess.Read);

                using (StreamReader sr = new StreamReader(f, Encoding.UTF8))
                {
                    string sLine;

                    while ((sLine = sr.ReadLine()) != null)
                    {
                        String[] sColumns = sLine.Split(',');

                        // Only rows with at least two columns count; a row with a single field is
                        // skipped. A first column that fails to parse comes out as 0 and so can
                        // never raise the maximum to 4 or above.
                        if (sColumns.Length > 1)
                        {
                            {
                                int nLoggedSerial = -1;
                                int.TryParse(sColumns[0], out nLoggedSerial);
                                if (nLoggedSerial > nMaxSerialNum)
                                {
                                    nMaxSerialNum = nLoggedSerial;
                                }
                            }
                        }                        
                    }

                    // The maximum starts at -1, so with an empty file or only small serials the
                    // default of 4 stands.
                    if (nMaxSerialNum >= nDefaultSerialNum)
                    {
                        nDefaultSerialNum = nMaxSerialNum + 1;
                    }
                }
                f.Close();
            }
            return nDefaultSerialNum;
        }

        /// <summary>
        /// Records one row of serial, hardware revision and firmware version. If the serial is
        /// already logged, its row is replaced in place; otherwise the row is appended. Example:
        /// with rows "5,2,10" and "6,3", saving serial 6 with revision 4 and firmware 12 rewrites
        /// the file as "5,2,10" and "6,4,12".
        /// </summary>
        private void writeSerialData(int nHWRevision, int nFWVersion, int nSerialNumber)
        {
            // Column order is serial, hardware revision, firmware version; readSerialNumberFile
            // relies on the serial being first.
            String sData = nSerialNumber.ToString() + "," + nHWRevision.ToString() + "," + nFWVersion.ToString();

            String sFile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/ReaderIDs.csv";

            // With no log yet, the file is created holding just this row.
            if (!File.Exists(sFile))
            {
                using (StreamWriter sw = File.CreateText(sFile))
                {
                    sw.WriteLine(sData);
                }
            }
            else
            {
                // The whole file is read into memory before anything is written, because a
                // replacement must rewrite every row.
                FileStream fi = new FileStream(sFile, FileMode.Open, FileAccess.Read);

                using (StreamReader sr = new StreamReader(fi, Encoding.UTF8))
                {
                    string sLine;
                    List<string> lines = new List<string>();
                    bool bReplaced = false;

                    while ((sLine = sr.ReadLine()) != null)
                    {
                        String[] sColumns = sLine.Split(',');

                        // Short rows are padded to three columns with "99" as firmware. A
                        // one-column row leaves its second slot null, which concatenates as an
                        // empty string. Columns beyond the third are dropped from the rebuilt row.
                        if (sColumns.Length < 3)
                        {
                            Array.Resize(ref sColumns, 3);
                            sColumns[2] = "99";
                        }

                        int nLoggedSerial = -1;
                        int.TryParse(sColumns[0], out nLoggedSerial);
                        // Every row with a matching serial is overwritten, so duplicates in the
                        // file all take the new values.
                        if (nLoggedSerial == nSerialNumber)
                        {
                            sColumns[0] = nSerialNumber.ToString();
                            sColumns[1] = nHWRevision.ToString();
                            sColumns[2] = nFWVersion.ToString();
                            bReplaced = true;
                        }
                        // Each row is rebuilt in normalised form, but these rebuilt rows reach the
                        // file only when a match was found.
                        string sNewLine = sColumns[0] + "," + sColumns[1] + "," + sColumns[2];
                        lines.Add(sNewLine);
                    }
                    fi.Close();

                    // FileMode.Create truncates, so a replacement rewrites the whole file from the
                    // list. Without a match the file is left as it was and only the new row is
                    // added at the end.
                    if (bReplaced)
                    {
                        FileStream fo = new FileStream(sFile, FileMode.Create, FileAccess.Write);
                        using (StreamWriter sw = new StreamWriter(fo, Encoding.UTF8))
                        {
                            foreach (var ln in lines)
                            {
                                sw.WriteLine(ln);
                            }
                        }
                        fo.Close();
                    }
                    else
                    {
                        using (StreamWriter sw = File.AppendText(sFile))
                        {
                            sw.WriteLine(sData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the reader's feature bitmask as locked checkboxes: bit 1 is LED, 2 Relay, 4 RS485
        /// and 8 Ethernet. A mask of 5 ticks LED and RS485 only. It must run after the model is
        /// selected, because the selection handler resets the boxes to model defaults.
        /// </summary>
        private void setReaderOptions(int nOptionalFeaturesBM)
        {
            checkOptionalFeatureLED.Checked = true;
            if (0 == (1 & nOptionalFeaturesBM))
            {
                checkOptionalFeatureLED.Checked = false;
            }

            checkOptionalFeatureRelay.Checked = false;
            if (0 != (2 & nOptionalFeaturesBM))
            {
                checkOptionalFeatureRelay.Checked = true;
            }

            checkOptionalFeatureRS485.Checked = false;
            if (0 != (4 & nOptionalFeaturesBM))
            {
                checkOptionalFeatureRS485.Checked = true;
            }

            checkOptionalFeatureEthernet.Checked = false;
            if (0 != (8 & nOptionalFeaturesBM))
            {
                checkOptionalFeatureEthernet.Checked = true;
            }

            // The boxes stay locked until cbOverride_CheckedChanged unlocks them.
            checkOptionalFeatureLED.Enabled = false;
            checkOptionalFeatureRelay.Enabled = false;
            checkOptionalFeatureRS485.Enabled = false;
            checkOptionalFeatureEthernet.Enabled = false;
        }
        /// <summary>
        /// Loads the dialog with what is known about a reader; -1 in any number means unknown.
        /// Known values are shown locked, and unknown ones are left editable with a default. The
        /// firmware build string, as version.release.build, limits which models may be offered, and
        /// a known model's features come from nOptionalFeaturesBM.
        /// </summary>
        public void setReaderID(int nHWRevision, int nFWVersion, int nSerialNumber, EModel eModelNumber, int nOptionalFeaturesBM, string sFirmwareBuild)
        {
            // Start out with override false.
            cbOverride.Checked = false;

            // A build of "?" is treated as 1.1.1, which packs to 10101 and is below both minimums,
            // so only E is offered.
            if ("?" == sFirmwareBuild)
            {
                sFirmwareBuild = "1.1.1";
            }

            // Segments that fail to parse count as 0.
            string[] segs = sFirmwareBuild.Split('.');
            int nVersion = 0;
            int nRelease = 0;
            int nBuild = 0;
            int.TryParse(segs[0], out nVersion);
            int.TryParse(segs[1], out nRelease);
            int.TryParse(segs[2], out nBuild);

            // The item list is rebuilt on every call, so entries from an earlier call or from the
            // designer do not linger; E is always offered.
            eAllowedModelSelection = eAllowedModelSelections.eAllowModelSelection_None;
            cbModel.Items.Clear();
            cbModel.Items.Add("Patriot E");

            // Builds pack as version*10000 + release*100 + build, so one integer comparison orders
            // them. For example 3.2.5 gives 30205 and 2.6.0 gives 20600.
            Int32 nMinLFirmware = (nModel_L_MinVersion * 100 + nModel_L_MinRelease) * 100 + nModel_L_MinBuild;
            Int32 nMinMFirmware = nModel_M_MinVersion;
            nMinMFirmware *= 100;
            nMinMFirmware += nModel_M_MinRelease;
            nMinMFirmware *= 100;
            nMinMFirmware += nModel_M_MinBuild;

            Int32 nThisFirmware = nVersion;
            nThisFirmware *= 100;
            nThisFirmware += nRelease;
            nThisFirmware *= 100;
            nThisFirmware += nBuild;

            // 30205 or above offers L and M; 20503 up to 30204 offers M only; anything lower
            // leaves just E.
            if (nMinLFirmware <= nThisFirmware)
            {
                eAllowedModelSelection = eAllowedModelSelections.eAllowModelSelection_L_M;
                cbModel.Items.Add("Patriot L");
                cbModel.Items.Add("Patriot M");
            }
            else if (nMinMFirmware <= nThisFirmware)
            {
                eAllowedModelSelection = eAllowedModelSelections.eAllowModelSelection_M_Only;
                cbModel.Items.Add("Patriot M");
            }

            // An unknown model leaves the combo box unlocked so the model can be chosen.
            if (EModel.eModelUnkown == eModelNumber)
            {
                cbModel.SelectedItem = "Unknown";
                cbModel.Enabled = true;
            }
            else
            {
                // E is selected first, so a known model that the firmware cannot support ends up
                // shown as E with all features ticked.
                cbModel.SelectedItem = "Patriot E";

                checkOptionalFeatureLED.Checked = true;
                checkOptionalFeatureRelay.Checked = true;
                checkOptionalFeatureRS485.Checked = true;
                checkOptionalFeatureEthernet.Checked = true;
                checkOptionalFeatureLED.Enabled = false;
                checkOptionalFeatureRelay.Enabled = false;
                checkOptionalFeatureRS485.Enabled = false;
                checkOptionalFeatureEthernet.Enabled = false;

                // Setting SelectedItem raises cbModel_SelectedIndexChanged, which loads that
                // model's default features. setReaderOptions then overwrites those defaults with
                // the reader's actual bitmask.
                switch (eModelNumber)
                {
                    case EModel.eModel900S:
                        {
                            cbModel.SelectedItem = "Patriot E";
                            break;
                        }
                    case EModel.eModel900L:
                        {
                            if (eAllowedModelSelections.eAllowModelSelection_L_M == eAllowedModelSelection)
                            {
                                cbModel.SelectedItem = "Patriot L";
                                setReaderOptions(nOptionalFeaturesBM);
                            }
                            break;
                        }
                    case EModel.eModel900M:
                        {
                            if (eAllowedModelSelections.eAllowModelSelection_M_Only == eAllowedModelSelection ||
                                eAllowedModelSelections.eAllowModelSelection_L_M == eAllowedModelSelection)
                            {
                                cbModel.SelectedItem = "Patriot M";
                                setReaderOptions(nOptionalFeaturesBM);
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                // A known model stays locked until Override is ticked.
                cbModel.Enabled = false;
            }

            // NumericUpDown throws if Value falls outside its range, so known values must lie
            // within 1–9 for hardware revision, 1–99 for firmware and 1–99999 for serial number.
            // Unknown hardware and firmware default to their maximum.
            if (-1 != nHWRevision)
            {
                numHWRevision.Enabled = false;
                numHWRevision.Value = nHWRevision;
            }
            else
            {
                numHWRevision.Enabled = true;
                numHWRevision.Value = 9;
            }

            if (-1 != nFWVersion)
            {
                numFWVersion.Enabled = false;
                numFWVersion.Value = nFWVersion;
            }
            else
            {
                numFWVersion.Enabled = true;
                numFWVersion.Value = 99;
            }


            if (-1 != nSerialNumber)
            {
                numSerialNumber.Enabled = false;
                numSerialNumber.Value = nSerialNumber;
            }
            else
            {
                numSerialNumber.Enabled = true;
                // An unknown serial is proposed from the CSV log.
                numSerialNumber.Value = readSerialNumberFile();
            }

            cbOverride.Checked = false;

            // When all four fields arrive known there is nothing to set, so Set stays disabled
            // until Override re-enables it.
            if (!numHWRevision.Enabled && !numFWVersion.Enabled && !numSerialNumber.Enabled && !cbModel.Enabled)
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// True when the user ticked Override to change values that were already known.
        /// </summary>
        public bool getReaderIDForce()
        {
            return cbOverride.Checked;
        }
        public int getHWRevision()
        {
            return (int)numHWRevision.Value;
        }

        public int getSerialNumber()
        {
            return (int)numSerialNumber.Value;
        }

        public int getFWVersion()
        {
            return (int)numFWVersion.Value;
        }

        /// <summary>
        /// Maps the selected combo text back to a model; any text not listed, including no
        /// selection, yields the unknown model.
        /// </summary>
        public EModel getModelNumber()
        {
            EModel eModel = EModel.eModelUnkown;

            switch (cbModel.SelectedItem as string)
            {
                case "Unknown":
                    {
                        eModel = EModel.eModelUnkown;
                        break;
                    }
                case "Patriot E":
                    {
                        eModel = EModel.eModel900S;
                        break;
                    }
                case "Patriot L":
                    {
                        eModel = EModel.eModel900L;
                        break;
                    }
                case "Patriot M":
                    {
                        eModel = EModel.eModel900M;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return eModel;
        }

        /// <summary>
        /// For L and M the mask is built from the checkboxes with the same bit layout as
        /// setReaderOptions. For E, unknown or no selection it is always 15, meaning all four
        /// features.
        /// </summary>
        public int getOptionalFeaturesBM()
        {
            int nOptionalFeaturesBM = (1 | 2 | 4 | 8);

            switch (cbModel.SelectedItem as string)
            {
                case "Unknown":
                    {
                        break;
                    }
                case "Patriot E":
                    {
                        break;
                    }
                case "Patriot L":
                    {
                        nOptionalFeaturesBM = 0;
                        if (checkOptionalFeatureLED.Checked)
                        {
                            nOptionalFeaturesBM |= 1;
                        }

                        if (checkOptionalFeatureRelay.Checked)
                        {
                            nOptionalFeaturesBM |= 2;
                        }

                        if (checkOptionalFeatureRS485.Checked)
                        {
                            nOptionalFeaturesBM |= 4;
                        }

                        if (checkOptionalFeatureEthernet.Checked)
                        {
                            nOptionalFeaturesBM |= 8;
                        }
                        break;
                    }
                case "Patriot M":
                    {
                        nOptionalFeaturesBM = 0;
                        if (checkOptionalFeatureLED.Checked)
                        {
                            nOptionalFeaturesBM |= 1;
                        }

                        if (checkOptionalFeatureRelay.Checked)
                        {
                            nOptionalFeaturesBM |= 2;
                        }

                        if (checkOptionalFeatureRS485.Checked)
                        {
                            nOptionalFeaturesBM |= 4;
                        }

                        if (checkOptionalFeatureEthernet.Checked)
                        {
                            nOptionalFeaturesBM |= 8;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return nOptionalFeaturesBM;
        }

        private void numHWRevision_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numSerialNumber_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form once this handler returns. The row is
        /// logged before that, so the CSV holds the values the caller will read back.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            writeSerialData((int)numHWRevision.Value, (int)numFWVersion.Value, (int)numSerialNumber.Value);
        }

        /// <summary>
        /// Cancel writes nothing to the log.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Ticking Override unlocks all value fields, the model box, Set and the feature boxes.
        /// Unticking locks only the model box and features; number fields stay editable and Set
        /// stays enabled.
        /// </summary>
        private void cbOverride_CheckedChanged(object sender, EventArgs e)
        {
            if (cbOverride.Checked)
            {
                numHWRevision.Enabled = true;
                numSerialNumber.Enabled = true;
                numFWVersion.Enabled = true;
                cbModel.Enabled = true;
                btnOK.Enabled = true;

                // The feature boxes are unlocked only when a listed model is selected; with no
                // selection they keep their state.
                switch (cbModel.SelectedItem as string)
                {
                    case "Unknown":
                    case "Patriot E":
                        {
                            checkOptionalFeatureLED.Enabled = true;
                            checkOptionalFeatureRelay.Enabled = true;
                            checkOptionalFeatureRS485.Enabled = true;
                            checkOptionalFeatureEthernet.Enabled = true;
                            break;
                        }
                    case "Patriot L":
                        {
                            checkOptionalFeatureLED.Enabled = true;
                            checkOptionalFeatureRelay.Enabled = true;
                            checkOptionalFeatureRS485.Enabled = true;
                            checkOptionalFeatureEthernet.Enabled = true;
                            break;
                        }
                    case "Patriot M":
                        {
                            checkOptionalFeatureLED.Enabled = true;
                            checkOptionalFeatureRelay.Enabled = true;
                            checkOptionalFeatureRS485.Enabled = true;
                            checkOptionalFeatureEthernet.Enabled = true;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                cbModel.Enabled = false;
                checkOptionalFeatureLED.Enabled = false;
                checkOptionalFeatureRelay.Enabled = false;
                checkOptionalFeatureRS485.Enabled = false;
                checkOptionalFeatureEthernet.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the default features for the chosen model. E or unknown gets all four ticked and
        /// locked. L gets LED, Relay and Ethernet (mask 11), and M gets LED and Ethernet (mask 9).
        /// For L and M the boxes are unlocked only while Override is ticked.
        /// </summary>
        private void cbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbModel.SelectedItem as string)
            {
                case "Unknown":
                case "Patriot E":
                    {
                        checkOptionalFeatureLED.Checked = true;
                        checkOptionalFeatureRelay.Checked = true;
                        checkOptionalFeatureRS485.Checked = true;
                        checkOptionalFeatureEthernet.Checked = true;
                        checkOptionalFeatureLED.Enabled = false;
                        checkOptionalFeatureRelay.Enabled = false;
                        checkOptionalFeatureRS485.Enabled = false;
                        checkOptionalFeatureEthernet.Enabled = false;
                        break;
                    }
                case "Patriot L":
                    {
                        checkOptionalFeatureLED.Checked = true;
                        checkOptionalFeatureRelay.Checked = true;
                        checkOptionalFeatureRS485.Checked = false;
                        checkOptionalFeatureEthernet.Checked = true;

                        if (cbOverride.Checked)
                        {
                            checkOptionalFeatureLED.Enabled = true;
                            checkOptionalFeatureRelay.Enabled = true;
                            checkOptionalFeatureRS485.Enabled = true;
                            checkOptionalFeatureEthernet.Enabled = true;
                        }
                        break;
                    }
                case "Patriot M":
                    {
                        checkOptionalFeatureLED.Checked = true;
                        checkOptionalFeatureRelay.Checked = false;
                        checkOptionalFeatureRS485.Checked = false;
                        checkOptionalFeatureEthernet.Checked = true;

                        if (cbOverride.Checked)
                        {
                            checkOptionalFeatureLED.Enabled = true;
                            checkOptionalFeatureRelay.Enabled = true;
                            checkOptionalFeatureRS485.Enabled = true;
                            checkOptionalFeatureEthernet.Enabled = true;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Frees designer components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and fixes the numeric ranges that setReaderID must respect: hardware
        /// revision 1–9, firmware 1–99 and serial 1–99999. The model list set here is replaced on
        /// every setReaderID call.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHWRevision = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.numHWRevision = new System.Windows.Forms.NumericUpDown();
            this.numSerialNumber = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbOverride = new System.Windows.Forms.CheckBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.numFWVersion = new System.Windows.Forms.NumericUpDown();
            this.lblModel = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.gbOptionalFeatures = new System.Windows.Forms.GroupBox();
            this.checkOptionalFeatureEthernet = new System.Windows.Forms.CheckBox();
            this.checkOptionalFeatureRS485 = new System.Windows.Forms.CheckBox();
            this.checkOptionalFeatureRelay = new System.Windows.Forms.CheckBox();
            this.checkOptionalFeatureLED = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numHWRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFWVersion)).BeginInit();
            this.gbOptionalFeatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHWRevision
            // 
            this.lblHWRevision.AutoSize = true;
            this.lblHWRevision.Location = new System.Drawing.Point(42, 194);
            this.lblHWRevision.Name = "lblHWRevision";
            this.lblHWRevision.Size = new System.Drawing.Size(97, 13);
            this.lblHWRevision.TabIndex = 0;
            this.lblHWRevision.Text = "Hardware Revision";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(50, 285);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(73, 13);
            this.lblSerialNumber.TabIndex = 1;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // numHWRevision
            // 
            this.numHWRevision.Location = new System.Drawing.Point(156, 192);
            this.numHWRevision.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numHWRevision.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHWRevision.Name = "numHWRevision";
            this.numHWRevision.Size = new System.Drawing.Size(70, 20);
            this.numHWRevision.TabIndex = 2;
            this.numHWRevision.Value = new decimal(new int[] { 9, 0, 0, 0 });
            this.numHWRevision.ValueChanged += new System.EventHandler(this.numHWRevision_ValueChanged);
            // 
            // numSerialNumber
            // 
            this.numSerialNumber.Location = new System.Drawing.Point(156, 285);
            this.numSerialNumber.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numSerialNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSerialNumber.Name = "numSerialNumber";
            this.numSerialNumber.Size = new System.Drawing.Size(70, 20);
            this.numSerialNumber.TabIndex = 3;
            this.numSerialNumber.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numSerialNumber.ValueChanged += new System.EventHandler(this.numSerialNumber_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(45, 361);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Set";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(151, 361);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbOverride
            // 
            this.cbOverride.AutoSize = true;
            this.cbOverride.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbOverride.Location = new System.Drawing.Point(53, 317);
            this.cbOverride.Name = "cbOverride";
            this.cbOverride.Size = new System.Drawing.Size(66, 17);
            this.cbOverride.TabIndex = 6;
            this.cbOverride.Text = "Override";
            this.cbOverride.UseVisualStyleBackColor = true;
            this.cbOverride.CheckedChanged += new System.EventHandler(this.cbOverride_CheckedChanged);
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Location = new System.Drawing.Point(45, 238);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(87, 13);
            this.lblFirmwareVersion.TabIndex = 7;
            this.lblFirmwareVersion.Text = "Firmware Version";
            // 
            // numFWVersion
            // 
            this.numFWVersion.Location = new System.Drawing.Point(156, 238);
            this.numFWVersion.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numFWVersion.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFWVersion.Name = "numFWVersion";
            this.numFWVersion.Size = new System.Drawing.Size(70, 20);
            this.numFWVersion.TabIndex = 8;
            this.numFWVersion.Value = new decimal(new int[] { 99, 0, 0, 0 });
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(45, 30);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(36, 13);
            this.lblModel.TabIndex = 9;
            this.lblModel.Text = "Model";
            // 
            // cbModel
            // 
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Items.AddRange(new object[] {
            "Patriot E",
            "Patriot L",
            "Patriot M"});
            this.cbModel.Location = new System.Drawing.Point(156, 27);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(70, 21);
            this.cbModel.TabIndex = 10;
            this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
            // 
            // gbOptionalFeatures
            // 
            this.gbOptionalFeatures.Controls.Add(this.checkOptionalFeatureEthernet);
            this.gbOptionalFeatures.Controls.Add(this.checkOptionalFeatureRS485);
            this.gbOptionalFeatures.Controls.Add(this.checkOptionalFeatureRelay);
            this.gbOptionalFeatures.Controls.Add(this.checkOptionalFeatureLED);
            this.gbOptionalFeatures.Location = new System.Drawing.Point(48, 71);
            this.gbOptionalFeatures.Name = "gbOptionalFeatures";
            this.gbOptionalFeatures.Size = new System.Drawing.Size(200, 115);
            this.gbOptionalFeatures.TabIndex = 11;
            this.gbOptionalFeatures.TabStop = false;
            this.gbOptionalFeatures.Text = "Optional Features";
            // 
            // checkOptionalFeatureEthernet
            // 
            this.checkOptionalFeatureEthernet.AutoSize = true;
            this.checkOptionalFeatureEthernet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkOptionalFeatureEthernet.Location = new System.Drawing.Point(11, 90);
            this.checkOptionalFeatureEthernet.Name = "checkOptionalFeatureEthernet";
            this.checkOptionalFeatureEthernet.Size = new System.Drawing.Size(66, 17);
            this.checkOptionalFeatureEthernet.TabIndex = 3;
            this.checkOptionalFeatureEthernet.Text = "Ethernet";
            this.checkOptionalFeatureEthernet.UseVisualStyleBackColor = true;
            // 
            // checkOptionalFeatureRS485
            // 
            this.checkOptionalFeatureRS485.AutoSize = true;
            this.checkOptionalFeatureRS485.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkOptionalFeatureRS485.Location = new System.Drawing.Point(18, 67);
            this.checkOptionalFeatureRS485.Name = "checkOptionalFeatureRS485";
            this.checkOptionalFeatureRS485.Size = new System.Drawing.Size(59, 17);
            this.checkOptionalFeatureRS485.TabIndex = 2;
            this.checkOptionalFeatureRS485.Text = "RS485";
            this.checkOptionalFeatureRS485.UseVisualStyleBackColor = true;
            // 
            // checkOptionalFeatureRelay
            // 
            this.checkOptionalFeatureRelay.AutoSize = true;
            this.checkOptionalFeatureRelay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkOptionalFeatureRelay.Location = new System.Drawing.Point(24, 44);
            this.checkOptionalFeatureRelay.Name = "checkOptionalFeatureRelay";
            this.checkOptionalFeatureRelay.Size = new System.Drawing.Size(53, 17);
            this.checkOptionalFeatureRelay.TabIndex = 1;
            this.checkOptionalFeatureRelay.Text = "Relay";
            this.checkOptionalFeatureRelay.UseVisualStyleBackColor = true;
            // 
            // checkOptionalFeatureLED
            // 
            this.checkOptionalFeatureLED.AutoSize = true;
            this.checkOptionalFeatureLED.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkOptionalFeatureLED.Location = new System.Drawing.Point(30, 21);
            this.checkOptionalFeatureLED.Name = "checkOptionalFeatureLED";
            this.checkOptionalFeatureLED.Size = new System.Drawing.Size(47, 17);
            this.checkOptionalFeatureLED.TabIndex = 0;
            this.checkOptionalFeatureLED.Text = "LED";
            this.checkOptionalFeatureLED.UseVisualStyleBackColor = true;
            // 
            // ReaderID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 440);
            this.Controls.Add(this.gbOptionalFeatures);
            this.Controls.Add(this.cbModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.numFWVersion);
            this.Controls.Add(this.lblFirmwareVersion);
            this.Controls.Add(this.cbOverride);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numSerialNumber);
            this.Controls.Add(this.numHWRevision);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblHWRevision);
            this.Name = "ReaderID";
            this.Text = "ReaderID";
            ((System.ComponentModel.ISupportInitialize)(this.numHWRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFWVersion)).EndInit();
            this.gbOptionalFeatures.ResumeLayout(false);
            this.gbOptionalFeatures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
