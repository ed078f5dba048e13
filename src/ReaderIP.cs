/*
 * Shows reader entries (name, IP, port, notes) taken from the "Readers" element of an XmlDocument
 * in a four-column list, and lets the user add, edit or delete rows. Selecting a row copies it
 * into the edit fields and unlocks them. New clears the fields and sets bNewRow. OK then either
 * appends a new row or writes the fields back into the focused row, and locks the fields again.
 * Edits stay in the ListView and are exposed through getData, while Save and Cancel only set
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace RalriDor
{
    public class ReaderIP : Form
    {
        private IContainer components;
        private Label lblReaderName;
        private Label lblIPAddress;
        private Label lbNotes;
        private Button btnNew;
        private Button btnDelete;
        private Button btnSave;
        private TextBox tbReaderName;
        private TextBox tbNotes;
        private Button btnCancel;
        private Label label1;
        private ListView listViewIPAddresses;
        private ColumnHeader ReaderName;
        private ColumnHeader IP;
        private ColumnHeader Port;
        private Label lblPort;
        private IPAddressEntry ipAddressEntry1;
        private Button btnOK;
        private TextBox tbPortNum;
        private GroupBox gbEdit;
        private GroupBox gbButtons;
        private ColumnHeader Notes;
        /// <summary>
        /// Read only once, in the constructor, to fill the list; nothing here writes back to it.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// Chooses what OK does: true appends a new row, false overwrites the focused row. Set by
        /// New and cleared by OK, Delete and row selection, so picking a row abandons an unfinished
        /// new entry.
        /// </summary>
        private bool bNewRow;
        private bool bIgnoreFocusChange;  // item focus change causes infinite loop, this bool prevents it.
        /// <summary>
        /// Fills the port box on New and replaces any stored port text that does not parse as an
        /// integer, so "" or "abc" shows as 5100.
        /// </summary>
        private const int nDefaultTCPPortNum = 5100;

        public ReaderIP(XmlDocument xmlDoc)
        {
            InitializeComponent();
            this.xmlDoc = xmlDoc;

            listViewIPAddresses.Items.Clear();
            bNewRow = false;
            bIgnoreFocusChange = false;
            // The fields stay locked until a row is selected or New is pressed.
            disableEntry();

            // Only top-level nodes named exactly "Readers" are read, and each of their children
            // becomes one row. A missing Name, IP, Port or Notes child leaves "" in that column,
            // and if a child name repeats, the last one wins.
            foreach (XmlNode node in this.xmlDoc)
            {
                if (node.Name == "Readers")
                {
                    foreach (XmlNode readerNode in node)
                    {
                        string sReaderName = "";
                        string sIPAddress = "";
                        string sPort = "";
                        string sReaderNotes = "";

                        foreach (XmlNode child in readerNode)
                        {
                            if (child.Name == "Name")
                                sReaderName = child.InnerText;
                            if (child.Name == "IP")
                                sIPAddress = child.InnerText;
                            if (child.Name == "Port")
                                sPort = child.InnerText;
                            if (child.Name == "Notes")
                                sReaderNotes = child.InnerText;
                        }
                        // The sub-item order must match the columns, because the other methods
                        // read SubItems[0] to [3] as name, IP, port and notes.
                        ListViewItem row = new ListViewItem(new string[] { sReaderName, sIPAddress, sPort, sReaderNotes });
                        listViewIPAddresses.Items.Add(row);
                    }
                }
            }
        }

        private void enableEntry()
        {
            tbReaderName.Enabled = true;
            ipAddressEntry1.Enabled = true;
            tbPortNum.Enabled = true;
            tbNotes.Enabled = true;
            btnOK.Enabled = true;
        }

        private void disableEntry()
        {
            tbReaderName.Enabled = false;
            ipAddressEntry1.Enabled = false;
            tbPortNum.Enabled = false;
            tbNotes.Enabled = false;
            btnOK.Enabled = false;
        }

        private bool isNewDataComplete()
        {
            bool bData = false;
            if ("" != tbReaderName.Text)
            {
                string sIP = ipAddressEntry1.getIPAddress();
                if ("0.0.0.0" != sIP
                    && "" != tbPortNum.Text)
                {
                    bData = true;
                }
            }
            return bData;
        }

        /// <summary>
        /// Returns the ListView's own item collection, so it reflects every add, edit and delete
        /// made in the dialog.
        /// </summary>
        public ListView.ListViewItemCollection getData()
        {
            return listViewIPAddresses.Items;
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog; fields not yet confirmed with
        /// OK are not in the list.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            disableEntry();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            disableEntry();
        }

        private void listViewIPAddresses_ItemActivate(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the focused row into the fields whenever the selection changes. After OK adds a
        /// row, one event is skipped through bIgnoreFocusChange, which is then cleared whether or
        /// not the fields were loaded.
        /// </summary>
        private void listViewIPAddresses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bIgnoreFocusChange && null != listViewIPAddresses.FocusedItem)
            {
                tbReaderName.Text = listViewIPAddresses.FocusedItem.SubItems[0].Text;
                ipAddressEntry1.setIPAddress(listViewIPAddresses.FocusedItem.SubItems[1].Text);

                int nPort;
                if (!Int32.TryParse(listViewIPAddresses.FocusedItem.SubItems[2].Text, out nPort))
                {
                    nPort = nDefaultTCPPortNum;
                }
                tbPortNum.Text = nPort.ToString();

                tbNotes.Text = listViewIPAddresses.FocusedItem.SubItems[3].Text;
                bNewRow = false;
                enableEntry();
            }
            bIgnoreFocusChange = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            tbReaderName.Text = "";
            ipAddressEntry1.setIPAddress("0.0.0.0");
            tbPortNum.Text = nDefaultTCPPortNum.ToString();
            tbNotes.Text = "";
            bNewRow = true;

            enableEntry();
        }

        /// <summary>
        /// Removes the focused row, then shows whichever row the list now reports as focused. If no
        /// row is focused, the name, IP and notes are blanked and the port text is left as it was.
        /// The fields are locked in both cases.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            bNewRow = false;
            listViewIPAddresses.Items.Remove(listViewIPAddresses.FocusedItem);
            if ( null == listViewIPAddresses.FocusedItem )
            {
                tbReaderName.Text = "";
                ipAddressEntry1.setIPAddress("0.0.0.0");
                tbNotes.Text = "";
            }
            else
            {
                tbReaderName.Text = listViewIPAddresses.FocusedItem.SubItems[0].Text;
                ipAddressEntry1.setIPAddress(listViewIPAddresses.FocusedItem.SubItems[1].Text);

                int nPort;
                if (!Int32.TryParse(listViewIPAddresses.FocusedItem.SubItems[2].Text, out nPort))
                {
                    nPort = nDefaultTCPPortNum;
                }
                tbPortNum.Text = nPort.ToString();

                tbNotes.Text = listViewIPAddresses.FocusedItem.SubItems[3].Text;
            }

            disableEntry();
        }

        /// <summary>
        /// For a new row, input that fails isNewDataComplete is dropped with no message, because
        /// bNewRow is cleared and the fields are locked either way.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if ( bNewRow )
            {
                if (isNewDataComplete())
                {
                    ListViewItem row = new ListViewItem(new string[] { tbReaderName.Text,    // reader name
                                ipAddressEntry1.getIPAddress(),     // IP
                                tbPortNum.Text,    // Port
                                tbNotes.Text    });     // Notes
                    listViewIPAddresses.Items.Add(row);
                    // Must be set before Selected and Focused change, because those changes raise
                    // SelectedIndexChanged, which would otherwise reload the fields.
                    bIgnoreFocusChange = true;
                    // Count - 1 is the row appended just above.
                    listViewIPAddresses.Items[listViewIPAddresses.Items.Count - 1].Selected = true;
                    listViewIPAddresses.Items[listViewIPAddresses.Items.Count - 1].Focused = true;
                }
            }
            else
            {
                listViewIPAddresses.FocusedItem.SubItems[0].Text = tbReaderName.Text;
                listViewIPAddresses.FocusedItem.SubItems[1].Text = ipAddressEntry1.getIPAddress();
                listViewIPAddresses.FocusedItem.SubItems[2].Text = tbPortNum.Text;
                listViewIPAddresses.FocusedItem.SubItems[3].Text = tbNotes.Text;
            }

            bNewRow = false;
            disableEntry();
        }

        /// <summary>
        /// Control keys such as Backspace pass through, and any other non-digit is rejected. A
        /// digit is kept only if putting it in place of the selection, or at the caret, leaves the
        /// number at most 65535. For example, "6553" plus "5" gives 65535 and is kept, while "6553"
        /// plus "6" gives 65536 and is rejected.
        /// </summary>
        private void tbPortNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                return;

            int n;
            // Only the characters '0' to '9' parse here, so signs, spaces and letters fall through
            // to the rejecting branch.
            if (Int32.TryParse(e.KeyChar.ToString(), out n))
            {
                // Builds the text as it would read after the keystroke. For example, "5100" with
                // its first two characters selected and '8' typed gives "800".
                string sText = tbPortNum.Text.Substring(0, tbPortNum.SelectionStart) + n.ToString() + tbPortNum.Text.Substring(tbPortNum.SelectionStart + tbPortNum.SelectionLength);

                int nPort = 0;
                Int32.TryParse(sText, out nPort);
                if ( nPort > 65535)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the list sits on the left, with the Edit and Control group boxes on the
        /// right. The New, Delete, Save, Cancel and OK clicks, the port KeyPress and the list's
        /// SelectedIndexChanged are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReaderName = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lbNotes = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbReaderName = new System.Windows.Forms.TextBox();
            this.tbNotes = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewIPAddresses = new System.Windows.Forms.ListView();
            this.ReaderName = new System.Windows.Forms.ColumnHeader();
            this.IP = new System.Windows.Forms.ColumnHeader();
            this.Port = new System.Windows.Forms.ColumnHeader();
            this.lblPort = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbPortNum = new System.Windows.Forms.TextBox();
            this.gbEdit = new System.Windows.Forms.GroupBox();
            this.ipAddressEntry1 = new RalriDor.IPAddressEntry();
            this.gbButtons = new System.Windows.Forms.GroupBox();
            this.Notes = new System.Windows.Forms.ColumnHeader();
            this.gbEdit.SuspendLayout();
            this.gbButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReaderName
            // 
            this.lblReaderName.AutoSize = true;
            this.lblReaderName.Location = new System.Drawing.Point(21, 16);
            this.lblReaderName.Name = "lblReaderName";
            this.lblReaderName.Size = new System.Drawing.Size(35, 13);
            this.lblReaderName.TabIndex = 0;
            this.lblReaderName.Text = "Name";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(21, 60);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(55, 13);
            this.lblIPAddress.TabIndex = 1;
            this.lblIPAddress.Text = "IPAddress";
            // 
            // lbNotes
            // 
            this.lbNotes.AutoSize = true;
            this.lbNotes.Location = new System.Drawing.Point(21, 130);
            this.lbNotes.Name = "lbNotes";
            this.lbNotes.Size = new System.Drawing.Size(35, 13);
            this.lbNotes.TabIndex = 2;
            this.lbNotes.Text = "Notes";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(40, 61);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 12;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(207, 61);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(40, 117);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbReaderName
            // 
            this.tbReaderName.Location = new System.Drawing.Point(97, 13);
            this.tbReaderName.Name = "tbReaderName";
            this.tbReaderName.Size = new System.Drawing.Size(152, 20);
            this.tbReaderName.TabIndex = 7;
            // 
            // tbNotes
            // 
            this.tbNotes.Location = new System.Drawing.Point(83, 118);
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.Size = new System.Drawing.Size(152, 20);
            this.tbNotes.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(207, 117);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Reader IP Addresses";
            // 
            // listViewIPAddresses
            // 
            this.listViewIPAddresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ReaderName,
            this.IP,
            this.Port,
            this.Notes});
            this.listViewIPAddresses.Location = new System.Drawing.Point(37, 64);
            this.listViewIPAddresses.Name = "listViewIPAddresses";
            this.listViewIPAddresses.Size = new System.Drawing.Size(430, 321);
            this.listViewIPAddresses.TabIndex = 12;
            this.listViewIPAddresses.UseCompatibleStateImageBehavior = false;
            this.listViewIPAddresses.View = System.Windows.Forms.View.Details;
            this.listViewIPAddresses.SelectedIndexChanged += new System.EventHandler(this.listViewIPAddresses_SelectedIndexChanged);
            // 
            // ReaderName
            // 
            this.ReaderName.Text = "Name";
            this.ReaderName.Width = 106;
            // 
            // IP
            // 
            this.IP.Text = "IP";
            this.IP.Width = 109;
            // 
            // Port
            // 
            this.Port.Text = "Port";
            this.Port.Width = 68;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(21, 92);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(26, 13);
            this.lblPort.TabIndex = 13;
            this.lblPort.Text = "Port";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(126, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbPortNum
            // 
            this.tbPortNum.Location = new System.Drawing.Point(97, 92);
            this.tbPortNum.Name = "tbPortNum";
            this.tbPortNum.Size = new System.Drawing.Size(67, 20);
            this.tbPortNum.TabIndex = 9;
            this.tbPortNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPortNum_KeyPress);
            // 
            // gbEdit
            // 
            this.gbEdit.Controls.Add(this.tbNotes);
            this.gbEdit.Controls.Add(this.tbPortNum);
            this.gbEdit.Controls.Add(this.lblReaderName);
            this.gbEdit.Controls.Add(this.lblIPAddress);
            this.gbEdit.Controls.Add(this.ipAddressEntry1);
            this.gbEdit.Controls.Add(this.lbNotes);
            this.gbEdit.Controls.Add(this.lblPort);
            this.gbEdit.Controls.Add(this.tbReaderName);
            this.gbEdit.Location = new System.Drawing.Point(486, 64);
            this.gbEdit.Name = "gbEdit";
            this.gbEdit.Size = new System.Drawing.Size(319, 154);
            this.gbEdit.TabIndex = 16;
            this.gbEdit.TabStop = false;
            this.gbEdit.Text = "Edit";
            // 
            // ipAddressEntry1
            // 
            this.ipAddressEntry1.Location = new System.Drawing.Point(83, 55);
            this.ipAddressEntry1.Name = "ipAddressEntry1";
            this.ipAddressEntry1.Size = new System.Drawing.Size(195, 31);
            this.ipAddressEntry1.TabIndex = 8;
            // 
            // gbButtons
            // 
            this.gbButtons.Controls.Add(this.btnCancel);
            this.gbButtons.Controls.Add(this.btnNew);
            this.gbButtons.Controls.Add(this.btnOK);
            this.gbButtons.Controls.Add(this.btnDelete);
            this.gbButtons.Controls.Add(this.btnSave);
            this.gbButtons.Location = new System.Drawing.Point(486, 224);
            this.gbButtons.Name = "gbButtons";
            this.gbButtons.Size = new System.Drawing.Size(319, 161);
            this.gbButtons.TabIndex = 17;
            this.gbButtons.TabStop = false;
            this.gbButtons.Text = "Control";
            // 
            // Notes
            // 
            this.Notes.Text = "Notes";
            this.Notes.Width = 139;
            // 
            // ReaderIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 413);
            this.Controls.Add(this.gbButtons);
            this.Controls.Add(this.gbEdit);
            this.Controls.Add(this.listViewIPAddresses);
            this.Controls.Add(this.label1);
            this.Name = "ReaderIP";
            this.Text = "ReaderIP";
            this.gbEdit.ResumeLayout(false);
            this.gbEdit.PerformLayout();
            this.gbButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
