namespace Utilities.Forms
{
    partial class Key
    {
        private System.Windows.Forms.Label lblComputerCode;
        private System.Windows.Forms.TextBox txtComputerCode;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.DataGridView gridKeys;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblComputerCode = new System.Windows.Forms.Label();
            this.txtComputerCode = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnPaste = new System.Windows.Forms.Button();
            this.gridKeys = new System.Windows.Forms.DataGridView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeys)).BeginInit();
            this.SuspendLayout();
            // lblComputerCode
            this.lblComputerCode.Name = "lblComputerCode";
            this.lblComputerCode.AutoSize = true;
            this.lblComputerCode.Location = new System.Drawing.Point(12, 15);
            this.lblComputerCode.Text = "Computer code:";
            // txtComputerCode
            this.txtComputerCode.Name = "txtComputerCode";
            this.txtComputerCode.Location = new System.Drawing.Point(110, 12);
            this.txtComputerCode.ReadOnly = true;
            this.txtComputerCode.Size = new System.Drawing.Size(320, 20);
            // btnCopy
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Location = new System.Drawing.Point(436, 10);
            this.btnCopy.Size = new System.Drawing.Size(24, 24);
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // lblKey
            this.lblKey.Name = "lblKey";
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(12, 45);
            this.lblKey.Text = "Key:";
            // txtKey
            this.txtKey.Name = "txtKey";
            this.txtKey.Location = new System.Drawing.Point(110, 42);
            this.txtKey.Size = new System.Drawing.Size(320, 20);
            // btnPaste
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Location = new System.Drawing.Point(436, 40);
            this.btnPaste.Size = new System.Drawing.Size(24, 24);
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // gridKeys
            this.gridKeys.Name = "gridKeys";
            this.gridKeys.AllowUserToAddRows = false;
            this.gridKeys.AllowUserToDeleteRows = false;
            this.gridKeys.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridKeys.Location = new System.Drawing.Point(12, 72);
            this.gridKeys.ReadOnly = true;
            this.gridKeys.RowHeadersVisible = false;
            this.gridKeys.Size = new System.Drawing.Size(448, 120);
            // lblStatus
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(12, 205);
            // btnOK
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new System.Drawing.Point(304, 228);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(385, 228);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // Key
            this.Name = "Key";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(472, 263);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblComputerCode, this.txtComputerCode, this.btnCopy, this.lblKey, this.txtKey,
                this.btnPaste, this.gridKeys, this.lblStatus, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.Key_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridKeys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
