/*
 * Shows fixed identification strings for one reader, set once by the constructor, in a dialog that
 * Close dismisses with DialogResult OK. The OSDP installation mode row is filled by
 * setOSDPInstallationMode, and setModelNumber decides whether that row is visible. Value labels
 * read "?" until a setter gives them text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalriDor
{
    public class ReaderInformation
        : Form
    {
        private IContainer components = null;
        private GroupBox gbCommInfo;
        private Label lbModel;
        private Label lbSerialNumberValue;
        private Label lbModelValue;
        private Label lbSerialNumber;
        private Label lbFirmwareRevisionValue;
        private Label lbCommFirmware;
        private Label lbRFIDFirmware;
        private Label lblFirmwareBuildValue;
        private Label lblRadioType;
        private Label lbRadioTypeValue;
        private GroupBox gbRadio;
        private Button btnClose;
        private Label lblBoardRevisionValue;
        private Label label3;
        private Label lblHardwareRevisionValue;
        private Label label1;
        private Label lbOSDPInstallationModeValue;
        private Label lbOSDPInstallationMode;

        /// <summary>
        /// InitializeComponent must run first, because it creates the labels that the following
        /// lines write to.
        /// </summary>
        public ReaderInformation(string sModel, string sSerialNumber,
            string sHardwareRevision, string sFirmwareRevision, string sFirmwareBuild,
            string sBoardRev, string sRadioType, string sRadioFirmware)
        {
            InitializeComponent();

            lbModelValue.Text = sModel;
            lbFirmwareRevisionValue.Text = sFirmwareRevision;
            lblFirmwareBuildValue.Text = sFirmwareBuild;
            lblBoardRevisionValue.Text = sBoardRev;
            lblHardwareRevisionValue.Text = sHardwareRevision;
            lbSerialNumberValue.Text = sSerialNumber;
            lbRadioTypeValue.Text = sRadioType;
        }

        /// <summary>
        /// Sets only the text; whether the row shows is decided separately by setModelNumber, so
        /// the two calls can come in either order.
        /// </summary>
        public void setOSDPInstallationMode(string sMode)
        {
            lbOSDPInstallationModeValue.Text = sMode;
        }

        /// <summary>
        /// eModel900L and eModel900M hide both OSDP labels, while eModel900S and eModelUnkown show
        /// them. Any other value leaves visibility unchanged, and the designer leaves both labels
        /// visible by default.
        /// </summary>
        public void setModelNumber(EModel eModelNumber)
        {
            switch (eModelNumber)
            {
                case EModel.eModel900L:
                    lbOSDPInstallationMode.Visible = false;
                    lbOSDPInstallationModeValue.Visible = false;
                    break;

                case EModel.eModel900M:
                    lbOSDPInstallationMode.Visible = false;
                    lbOSDPInstallationModeValue.Visible = false;
                    break;

                case EModel.eModelUnkown:
                case EModel.eModel900S:
                    lbOSDPInstallationMode.Visible = true;
                    lbOSDPInstallationModeValue.Visible = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it was opened with ShowDialog.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a Reader group and a Radio group, with each value label at x = 182 and
        /// "?" as its starting text.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbCommInfo = new System.Windows.Forms.GroupBox();
            this.lbOSDPInstallationModeValue = new System.Windows.Forms.Label();
            this.lbOSDPInstallationMode = new System.Windows.Forms.Label();
            this.lblBoardRevisionValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHardwareRevisionValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbRFIDFirmware = new System.Windows.Forms.Label();
            this.lbModel = new System.Windows.Forms.Label();
            this.lbSerialNumberValue = new System.Windows.Forms.Label();
            this.lblFirmwareBuildValue = new System.Windows.Forms.Label();
            this.lbModelValue = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbFirmwareRevisionValue = new System.Windows.Forms.Label();
            this.lbCommFirmware = new System.Windows.Forms.Label();
            this.lblRadioType = new System.Windows.Forms.Label();
            this.lbRadioTypeValue = new System.Windows.Forms.Label();
            this.gbRadio = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbCommInfo.SuspendLayout();
            this.gbRadio.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCommInfo
            // 
            this.gbCommInfo.Controls.Add(this.lbOSDPInstallationModeValue);
            this.gbCommInfo.Controls.Add(this.lbOSDPInstallationMode);
            this.gbCommInfo.Controls.Add(this.lblBoardRevisionValue);
            this.gbCommInfo.Controls.Add(this.label3);
            this.gbCommInfo.Controls.Add(this.lblHardwareRevisionValue);
            this.gbCommInfo.Controls.Add(this.label1);
            this.gbCommInfo.Controls.Add(this.lbRFIDFirmware);
            this.gbCommInfo.Controls.Add(this.lbModel);
            this.gbCommInfo.Controls.Add(this.lbSerialNumberValue);
            this.gbCommInfo.Controls.Add(this.lblFirmwareBuildValue);
            this.gbCommInfo.Controls.Add(this.lbModelValue);
            this.gbCommInfo.Controls.Add(this.lbSerialNumber);
            this.gbCommInfo.Controls.Add(this.lbFirmwareRevisionValue);
            this.gbCommInfo.Controls.Add(this.lbCommFirmware);
            this.gbCommInfo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCommInfo.Location = new System.Drawing.Point(25, 12);
            this.gbCommInfo.Name = "gbCommInfo";
            this.gbCommInfo.Size = new System.Drawing.Size(318, 213);
            this.gbCommInfo.TabIndex = 18;
            this.gbCommInfo.TabStop = false;
            this.gbCommInfo.Text = "Reader";
            // 
            // lbOSDPInstallationModeValue
            // 
            this.lbOSDPInstallationModeValue.AutoSize = true;
            this.lbOSDPInstallationModeValue.Location = new System.Drawing.Point(182, 184);
            this.lbOSDPInstallationModeValue.Name = "lbOSDPInstallationModeValue";
            this.lbOSDPInstallationModeValue.Size = new System.Drawing.Size(14, 17);
            this.lbOSDPInstallationModeValue.TabIndex = 28;
            this.lbOSDPInstallationModeValue.Text = "?";
            // 
            // lbOSDPInstallationMode
            // 
            this.lbOSDPInstallationMode.AutoSize = true;
            this.lbOSDPInstallationMode.Location = new System.Drawing.Point(22, 184);
            this.lbOSDPInstallationMode.Name = "lbOSDPInstallationMode";
            this.lbOSDPInstallationMode.Size = new System.Drawing.Size(146, 17);
            this.lbOSDPInstallationMode.TabIndex = 27;
            this.lbOSDPInstallationMode.Text = "OSDP Installation Mode";
            // 
            // lblBoardRevisionValue
            // 
            this.lblBoardRevisionValue.AutoSize = true;
            this.lblBoardRevisionValue.Location = new System.Drawing.Point(182, 141);
            this.lblBoardRevisionValue.Name = "lblBoardRevisionValue";
            this.lblBoardRevisionValue.Size = new System.Drawing.Size(14, 17);
            this.lblBoardRevisionValue.TabIndex = 26;
            this.lblBoardRevisionValue.Text = "?";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 17);
            this.label3.TabIndex = 25;
            this.label3.Text = "Board Revision";
            // 
            // lblHardwareRevisionValue
            // 
            this.lblHardwareRevisionValue.AutoSize = true;
            this.lblHardwareRevisionValue.Location = new System.Drawing.Point(182, 88);
            this.lblHardwareRevisionValue.Name = "lblHardwareRevisionValue";
            this.lblHardwareRevisionValue.Size = new System.Drawing.Size(14, 17);
            this.lblHardwareRevisionValue.TabIndex = 24;
            this.lblHardwareRevisionValue.Text = "?";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "Hardware Revision";
            // 
            // lbRFIDFirmware
            // 
            this.lbRFIDFirmware.AutoSize = true;
            this.lbRFIDFirmware.Location = new System.Drawing.Point(22, 158);
            this.lbRFIDFirmware.Name = "lbRFIDFirmware";
            this.lbRFIDFirmware.Size = new System.Drawing.Size(93, 17);
            this.lbRFIDFirmware.TabIndex = 19;
            this.lbRFIDFirmware.Text = "Firmware Build";
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel.Location = new System.Drawing.Point(23, 17);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(46, 17);
            this.lbModel.TabIndex = 6;
            this.lbModel.Text = "Model";
            // 
            // lbSerialNumberValue
            // 
            this.lbSerialNumberValue.AutoSize = true;
            this.lbSerialNumberValue.Location = new System.Drawing.Point(182, 49);
            this.lbSerialNumberValue.Name = "lbSerialNumberValue";
            this.lbSerialNumberValue.Size = new System.Drawing.Size(14, 17);
            this.lbSerialNumberValue.TabIndex = 11;
            this.lbSerialNumberValue.Text = "?";
            // 
            // lblFirmwareBuildValue
            // 
            this.lblFirmwareBuildValue.AutoSize = true;
            this.lblFirmwareBuildValue.Location = new System.Drawing.Point(182, 158);
            this.lblFirmwareBuildValue.Name = "lblFirmwareBuildValue";
            this.lblFirmwareBuildValue.Size = new System.Drawing.Size(14, 17);
            this.lblFirmwareBuildValue.TabIndex = 22;
            this.lblFirmwareBuildValue.Text = "?";
            // 
            // lbModelValue
            // 
            this.lbModelValue.AutoSize = true;
            this.lbModelValue.Location = new System.Drawing.Point(182, 21);
            this.lbModelValue.Name = "lbModelValue";
            this.lbModelValue.Size = new System.Drawing.Size(14, 17);
            this.lbModelValue.TabIndex = 9;
            this.lbModelValue.Text = "?";
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.AutoSize = true;
            this.lbSerialNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSerialNumber.Location = new System.Drawing.Point(23, 49);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(92, 17);
            this.lbSerialNumber.TabIndex = 8;
            this.lbSerialNumber.Text = "Serial Number";
            // 
            // lbFirmwareRevisionValue
            // 
            this.lbFirmwareRevisionValue.AutoSize = true;
            this.lbFirmwareRevisionValue.Location = new System.Drawing.Point(182, 105);
            this.lbFirmwareRevisionValue.Name = "lbFirmwareRevisionValue";
            this.lbFirmwareRevisionValue.Size = new System.Drawing.Size(14, 17);
            this.lbFirmwareRevisionValue.TabIndex = 10;
            this.lbFirmwareRevisionValue.Text = "?";
            // 
            // lbCommFirmware
            // 
            this.lbCommFirmware.AutoSize = true;
            this.lbCommFirmware.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCommFirmware.Location = new System.Drawing.Point(23, 105);
            this.lbCommFirmware.Name = "lbCommFirmware";
            this.lbCommFirmware.Size = new System.Drawing.Size(108, 17);
            this.lbCommFirmware.TabIndex = 7;
            this.lbCommFirmware.Text = "Firmware Version";
            // 
            // lblRadioType
            // 
            this.lblRadioType.AutoSize = true;
            this.lblRadioType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRadioType.Location = new System.Drawing.Point(11, 19);
            this.lblRadioType.Name = "lblRadioType";
            this.lblRadioType.Size = new System.Drawing.Size(35, 17);
            this.lblRadioType.TabIndex = 17;
            this.lblRadioType.Text = "Type";
            // 
            // lbRadioTypeValue
            // 
            this.lbRadioTypeValue.AutoSize = true;
            this.lbRadioTypeValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRadioTypeValue.Location = new System.Drawing.Point(182, 19);
            this.lbRadioTypeValue.Name = "lbRadioTypeValue";
            this.lbRadioTypeValue.Size = new System.Drawing.Size(14, 17);
            this.lbRadioTypeValue.TabIndex = 20;
            this.lbRadioTypeValue.Text = "?";
            // 
            // gbRadio
            // 
            this.gbRadio.Controls.Add(this.lblRadioType);
            this.gbRadio.Controls.Add(this.lbRadioTypeValue);
            this.gbRadio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRadio.Location = new System.Drawing.Point(25, 241);
            this.gbRadio.Name = "gbRadio";
            this.gbRadio.Size = new System.Drawing.Size(318, 59);
            this.gbRadio.TabIndex = 20;
            this.gbRadio.TabStop = false;
            this.gbRadio.Text = "Radio";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(126, 335);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ReaderInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 374);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbRadio);
            this.Controls.Add(this.gbCommInfo);
            this.Name = "ReaderInformation";
            this.Text = "Reader Information";
            this.gbCommInfo.ResumeLayout(false);
            this.gbCommInfo.PerformLayout();
            this.gbRadio.ResumeLayout(false);
            this.gbRadio.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
