/*
 * A text box with a "..." button for entering a code: the user types it, or picks a row in the
 * ListFrm set on the control, which opens modally as a chooser and, on OK, writes the chosen row's
 * code into the box.
 */
using System;
using System.Windows.Forms;
using TVAMS.PresentationServices.Forms.ListFrms;

namespace TVAMS.PresentationServices.Forms.UserControls
{
    /// <summary>
    /// A code typed in, or chosen with the button from ListFrm in chooser mode.
    /// </summary>
    public class ButtonEditUserCtrl : UserControl
    {
        public ListFrm ListFrm { get; set; }

        public string Code
        {
            // Reads drop surrounding spaces, but writes store the value exactly as given.
            get { return this.textBox1.Text.Trim(); }
            set { this.textBox1.Text = value; }
        }

        public ButtonEditUserCtrl()
        {
            InitializeComponent();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (ListFrm == null)
                return;
            // ChooseMode is set on every click and is not reset after the dialog closes.
            ListFrm.ChooseMode = true;
            if (ListFrm.ShowDialog(this) == DialogResult.OK)
                Code = ListFrm.SelectedModel.GetCode();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Name = "textBox1";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(28, 22);
            this.simpleButton1.Text = "...";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // ButtonEditUserCtrl
            // 
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.simpleButton1);
            this.Name = "ButtonEditUserCtrl";
            this.Size = new System.Drawing.Size(160, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
