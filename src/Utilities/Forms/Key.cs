/*
 * Dialog that shows this computer's code from Registration.GetMAC and lists the stored keys, with
 * clipboard copy and paste buttons. On OK, the trimmed key is checked with
 * Registration.ValidateUserCode. A valid key is appended with RegistryExtractor.AddKeyValue, and
 * only then does the dialog close with DialogResult.OK. Registration must be assigned before the
 * form loads.
 */
using System;
using System.Windows.Forms;
using Utilities.Properties;

namespace Utilities.Forms
{
    public partial class Key : Form
    {
        public Registration Registration { get; set; }

        public Key()
        {
            InitializeComponent();
            this.btnCopy.Image = Resources.Copy;
            this.btnPaste.Image = Resources.Paste1;
        }

        private void Key_Load(object sender, EventArgs e)
        {
            // Load dereferences Registration, so showing the form before assigning it throws here.
            this.txtComputerCode.Text = this.Registration.GetMAC();
            this.gridKeys.DataSource = RegistryExtractor.GetKeysValueAsListOfAKey();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.txtComputerCode.Text);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            this.txtKey.Text = Clipboard.GetText();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string key = this.txtKey.Text.Trim();
            if (this.Registration.ValidateUserCode(key))
            {
                // If saving fails, the dialog stays open and shows no message.
                if (RegistryExtractor.AddKeyValue(key))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                this.lblStatus.Text = "This key is not valid for this computer.";
            }
        }
    }
}
