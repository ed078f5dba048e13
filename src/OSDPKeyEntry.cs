/*
 * Collects a 16-byte key through sixteen text boxes, each holding one byte either as a single
 * ASCII character or as two hex digits, depending on the format radio buttons. Every text edit and
 * every format switch runs validateAll, which rechecks all boxes in the current format. It records
 * each box's result in its Tag and colours failures red. When all sixteen pass, it enables OK and
 * raises the changed flag. A caller reads the result through isKeyValid, getOSDPKeyData,
 * hasKeyDataChanged and clearOSDPKeyDataChanged, which turns every box into two hex characters and
 * joins them in box order.
 */
using System;
using System.Windows.Forms;

namespace RalriDor {

    /// <summary>
    /// Dialog used to enter the OSDP key.
    /// </summary>
    public partial class OSDPKeyEntry : Form {

        /// <summary>
        /// Set true by validateAll only when all sixteen boxes pass, and false whenever any fails,
        /// so it means "edited and currently complete". The default-keys button also sets it, and
        /// only clearOSDPKeyDataChanged resets it from outside.
        /// </summary>
        private bool bOSDPKeyDataChanged;

        /// <summary>
        /// OSDP Key Entry Window
        /// </summary>
        public OSDPKeyEntry() {

            InitializeComponent();
            // OK stays disabled until validateAll sees all sixteen boxes pass.
            btnOK.Enabled = false;
            bOSDPKeyDataChanged = false;
        }

        /// <summary>
        /// Getter for OSDP Key Data String
        /// </summary>
        /// <returns></returns>
        public string getOSDPKeyData() {
            // Boxes are read in order 0 to 15, each giving two characters, so a fully valid key
            // yields 32 characters. In ASCII mode with "A" in every box, each box gives "41",
            // producing "4141…41". The result depends on which format is checked at the time of
            // the call.
            return "" + getHexCharacter(tbKeyEntry0) + getHexCharacter(tbKeyEntry1) + getHexCharacter(tbKeyEntry2)
                + getHexCharacter(tbKeyEntry3) + getHexCharacter(tbKeyEntry4) + getHexCharacter(tbKeyEntry5) + getHexCharacter(tbKeyEntry6)
                + getHexCharacter(tbKeyEntry7) + getHexCharacter(tbKeyEntry8) + getHexCharacter(tbKeyEntry9) + getHexCharacter(tbKeyEntry10)
                + getHexCharacter(tbKeyEntry11) + getHexCharacter(tbKeyEntry12) + getHexCharacter(tbKeyEntry13) + getHexCharacter(tbKeyEntry14)
                + getHexCharacter(tbKeyEntry15);
        }

        /// <summary>
        /// API Used to determine if module configuration should be updated
        /// </summary>
        /// <returns></returns>
        public bool hasKeyDataChanged() {
            // Reflects the last validateAll result or a default-keys load, not a comparison with
            // any earlier key.
            return bOSDPKeyDataChanged;
        }

        /// <summary>
        /// API to clear module configuration changes.
        /// </summary>
        public void clearOSDPKeyDataChanged() {
            // Lets the caller acknowledge a change so that a later hasKeyDataChanged reports only
            // new edits.
            bOSDPKeyDataChanged = false;
        }

        /// <summary>
        /// Used to confirm if key is valid.
        /// </summary>
        /// <returns></returns>
        public bool isKeyValid() {
            // Reads the Tag markers left by the last validateText call instead of revalidating.
            // Boxes cleared by clearData count as invalid.
            int nValidEntries = 0;

            if( "isValid" == (string) tbKeyEntry0.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry1.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry2.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry3.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry4.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry5.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry6.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry7.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry8.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry9.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry10.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry11.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry12.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry13.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry14.Tag ) {
                ++nValidEntries;
            }

            if( "isValid" == (string) tbKeyEntry15.Tag ) {
                ++nValidEntries;
            }

            // All sixteen boxes must be marked valid; fifteen valid boxes still returns false.
            return 16 == nValidEntries;
        }

        /// <summary>
        /// Used to clear data.
        /// </summary>
        /// <param name="theTextBox"></param>
        private void clearData(TextBox theTextBox) {
            // Assigning Text raises TextChanged when the text actually changes, so validateAll
            // runs here. Empty text fails in both formats, which disables OK and clears the
            // changed flag.
            theTextBox.Text = "";
            // Set after the text change so the box is marked invalid regardless of what the
            // validation pass wrote.
            theTextBox.Tag = "isNotValid";
        }

        /// <summary>
        /// Used to clear data.
        /// </summary>
        private void clearAll() {
            clearData(tbKeyEntry0);
            clearData(tbKeyEntry1);
            clearData(tbKeyEntry2);
            clearData(tbKeyEntry3);
            clearData(tbKeyEntry4);
            clearData(tbKeyEntry5);
            clearData(tbKeyEntry6);
            clearData(tbKeyEntry7);
            clearData(tbKeyEntry8);
            clearData(tbKeyEntry9);
            clearData(tbKeyEntry10);
            clearData(tbKeyEntry11);
            clearData(tbKeyEntry12);
            clearData(tbKeyEntry13);
            clearData(tbKeyEntry14);
            clearData(tbKeyEntry15);
        }

        /// <summary>
        /// Used to convert one nibble from the value to a string.
        /// </summary>
        /// <param name="nNibble"></param>
        /// <returns></returns>
        private string hexNibbleToString( int nNibble ) {
            // Callers pass the upper and lower four bits of a byte-sized character, so the value
            // lies in 0 to 15.
            string strCharData = "";

            // Maps 0-9 onto '0'-'9' and 10-15 onto 'A'-'F'. For example, 11 gives 'B'.
            if( 0 <= nNibble && 9 >= nNibble ) {
                nNibble += '0';
            } else {
                nNibble = (nNibble - 10) + 'A';
            }

            strCharData += ((char)nNibble).ToString();

            return strCharData;
        }

        /// <summary>
        /// Conversion of ASCII to HEX string
        /// </summary>
        /// <param name="theTextBox"></param>
        /// <returns></returns>
        private string getHexCharacter(TextBox theTextBox) {
            string strData = "";

            // Hex mode returns the typed text unchanged, so lowercase digits such as "ab" stay
            // lowercase. ASCII conversion always emits uppercase.
            if( rbHEXFormat.Checked ) {
                strData = theTextBox.Text;
            } else {

                // Expects at least one character in the box, which validation guarantees before OK
                // is enabled.
                char cData = theTextBox.Text[0];
                // Splits the character code into high and low nibbles; for 'A' (0x41) this gives 4
                // and 1, producing "41".
                int nNibble = cData >> 4;
                int nChar = cData & 0x0F;

                strData += hexNibbleToString(nNibble);
                strData += hexNibbleToString(nChar);
               
            }

            return strData;
        }

        /// <summary>
        /// Used to validate if AScii string is valid.
        /// </summary>
        /// <param name="theText"></param>
        /// <returns></returns>
        private bool validateASCII( string theText ) {

            bool bRetVal = false;
            
            // One character per byte, so its code must fit in a byte. The MaxLength of 2 lets a
            // second character be typed, which fails here.
            if( 1 == theText.Length && 0xFF >= theText[0] ) {
                bRetVal = true;
            }
            
            return bRetVal;
        }

        /// <summary>
        /// Used to determine if HEX string is valid.
        /// </summary>
        /// <param name="theText"></param>
        /// <returns></returns>
        private bool validateHex( string theText ) {
            bool bRetVal = false;
            
            // Exactly two characters are required, so a single digit such as "F" fails rather than
            // being padded.
            if( 2 == theText.Length ) {

                bool bHex0 = false;
                bool bHex1 = false;

                char cNibble0 = theText[0];
                char cNibble1 = theText[1];

                // The second digit is checked only when the first is valid; otherwise bHex1 stays
                // false. For example, "g1" fails at the first digit and "1g" at the second.
                if( (cNibble0 >= '0' && cNibble0 <= '9') ||
                    (cNibble0 >= 'A' && cNibble0 <= 'F') ||
                    (cNibble0 >= 'a' && cNibble0 <= 'f') ) {
                        bHex0 = true;

                        if( (cNibble1 >= '0' && cNibble1 <= '9') ||
                            (cNibble1 >= 'A' && cNibble1 <= 'F') ||
                            (cNibble1 >= 'a' && cNibble1 <= 'f') ) {
                                bHex1 = true;
                        }
                    }

                if( bHex0 && bHex1 ) {
                    bRetVal = true;
                }

            }
            
            return bRetVal;           
        }

        /// <summary>
        /// Used to validate the text.
        /// </summary>
        /// <param name="theTextBox"></param>
        /// <returns></returns>
        private bool validateText( TextBox theTextBox ) {
            bool bRetVal = false;

            // The format is taken from the radio buttons at call time, so switching formats
            // changes how existing text is judged.
            if( rbASCIIFormat.Checked ) {
                bRetVal = validateASCII( theTextBox.Text );
            } else {
                bRetVal = validateHex(theTextBox.Text);
            }    

            if (bRetVal) {
                // The Tag string is what isKeyValid later counts, so it must match "isValid"
                // exactly.
                theTextBox.Tag = "isValid";
                theTextBox.ForeColor = System.Drawing.Color.Black;
            } else {
                theTextBox.Tag = "isNotValid";
                theTextBox.ForeColor = System.Drawing.Color.Red;
            }

            return bRetVal;

        }

        /// <summary>
        /// Used to validate all entry text boxes.
        /// </summary>
        /// <returns></returns>
        private bool validateAll() {
            // Every box is validated, with no early exit, so each one gets its Tag and colour
            // refreshed even after an earlier failure.
            bool bRetVal = true;

            if (false == validateText(tbKeyEntry0)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry1)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry2)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry3)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry4)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry5)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry6)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry7)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry8)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry9)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry10)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry11)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry12)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry13)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry14)) {
                bRetVal = false;
            }

            if (false == validateText(tbKeyEntry15)) {
                bRetVal = false;
            }

            // OK and the changed flag move together: both are on only when all sixteen boxes pass.
            if( bRetVal ) {
                btnOK.Enabled = true;
                bOSDPKeyDataChanged = true;
            } else {
                btnOK.Enabled = false;
                bOSDPKeyDataChanged = false;
            }

            return bRetVal;

        }
        #region Events

        private void tbKeyEntry_TextChanged(object sender, EventArgs e) {
            // Shared by all sixteen boxes, so typing in one box revalidates the whole key.
            validateAll();
        }

        private void OSDPKeyEntry_Load( object sender, EventArgs e ) {

            // Set Initial Radio Button Format.
            rbASCIIFormat.Checked = true;
            // Runs after the format is set, so the TextChanged validations triggered by clearing
            // use ASCII rules.
            clearAll();
            btnOK.Enabled = false;

        }

        private void rbASCIIFormat_CheckedChanged(object sender, EventArgs e) {
            // Switching formats raises CheckedChanged on both buttons; acting only for the newly
            // checked one makes validation run once per switch.
            if (rbASCIIFormat.Checked) {
                validateAll();
            }
        }

        private void rbHEXFormat_CheckedChanged(object sender, EventArgs e) {
            if (rbHEXFormat.Checked) {
                validateAll();
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;

        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnClear_Click(object sender, EventArgs e) {
            // Clearing goes through TextChanged and validateAll, which disables OK and clears the
            // changed flag for any box whose text changes.
            clearAll();
        }

        private void btnSetDefault_Click(object sender, EventArgs e) {
            // Each assignment fires validateAll. While ASCII is still selected, "FF" fails because
            // it has two characters, so boxes turn red. Switching to HEX then revalidates them
            // through the radio handler. The explicit validateAll below covers the case where HEX
            // was already checked and no CheckedChanged event fires.
            tbKeyEntry0.Text = "FF";
            tbKeyEntry1.Text = "FF";
            tbKeyEntry2.Text = "FF";
            tbKeyEntry3.Text = "FF";
            tbKeyEntry4.Text = "FF";
            tbKeyEntry5.Text = "FF";
            tbKeyEntry6.Text = "FF";
            tbKeyEntry7.Text = "FF";
            tbKeyEntry8.Text = "FF";
            tbKeyEntry9.Text = "FF";
            tbKeyEntry10.Text = "FF";
            tbKeyEntry11.Text = "FF";
            tbKeyEntry12.Text = "FF";
            tbKeyEntry13.Text = "FF";
            tbKeyEntry14.Text = "FF";
            tbKeyEntry15.Text = "FF";

            // When setting to default keys, 
            rbHEXFormat.Checked = true;

            // Make sure they pass validation
            validateAll();

            // Make Sure this is defined as a change.
            bOSDPKeyDataChanged = true;
        }
        #endregion
    }
}
