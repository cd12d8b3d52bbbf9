/*
 * A modal editor: the caller passes an object and a save callback, and the property grid edits
 * that object in place. OK runs the callback, and only an empty reply closes the form with
 * DialogResult.OK. Cancel closes without saving, but edits already made in the grid stay on the
 * object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// Edits an object in a property grid; OK saves it through the save function, which returns
    /// an empty text or the errors to show, and the form stays open on errors.
    /// </summary>
    public class DetailFrm : System.Windows.Forms.Form
    {
        private Func<string> _save;

        public DetailFrm(string title, object obj, Func<string> save)
        {
            InitializeComponent();
            this.Text = title;
            this.propertyGrid1.SelectedObject = obj;
            _save = save;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string errors = _save();
            // Only the exact empty string closes the form; any other reply keeps it open for
            // another try.
            if (errors == "")
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                XtraMessageBox.Show(errors, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Closing a modal form this way gives DialogResult.Cancel, so callers that check for OK do
        /// no refresh.
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_OK);
            this.panelControl1.Controls.Add(this.simpleButton_Cancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(480, 44);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(270, 8);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(95, 28);
            this.simpleButton_OK.Text = "Đồng ý";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(375, 8);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(95, 28);
            this.simpleButton_Cancel.Text = "Hủy";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // DetailFrm
            // 
            this.ClientSize = new System.Drawing.Size(480, 400);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.panelControl1);
            this.Name = "DetailFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
    }
}
