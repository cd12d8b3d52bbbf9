/*
 * Collects a list of distinct codes: a code is typed or picked in the embedded ButtonEditUserCtrl,
 * Add appends it to the list box, Remove deletes the selected entry, and Codes reads the result.
 * buttonEditUserCtrl1 is public, so a caller can set its ListFrm; without one its picker button
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TVAMS.PresentationServices.Forms.UserControls
{
    /// <summary>
    /// A list of codes, each chosen with buttonEditUserCtrl1 and added with the add button.
    /// </summary>
    public class ListChooseObjCtrl : UserControl
    {
        public IList<string> Codes
        {
            // Builds a new list on every read, so changing the returned list leaves the list box
            // unchanged.
            get { return this.listBox1.Items.Cast<string>().ToList(); }
        }

        public ListChooseObjCtrl()
        {
            InitializeComponent();
        }

        private void simpleButton_Add_Click(object sender, EventArgs e)
        {
            string code = this.buttonEditUserCtrl1.Code;
            // Code is already trimmed, so blank input is skipped and " A" is treated as a
            // duplicate of "A"; Contains compares the strings by value.
            if (code != "" && !this.listBox1.Items.Contains(code))
                this.listBox1.Items.Add(code);
        }

        private void simpleButton_Remove_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedItem != null)
                this.listBox1.Items.Remove(this.listBox1.SelectedItem);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonEditUserCtrl1 = new TVAMS.PresentationServices.Forms.UserControls.ButtonEditUserCtrl();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remove = new DevExpress.XtraEditors.SimpleButton();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // buttonEditUserCtrl1
            // 
            this.buttonEditUserCtrl1.Location = new System.Drawing.Point(0, 0);
            this.buttonEditUserCtrl1.Name = "buttonEditUserCtrl1";
            this.buttonEditUserCtrl1.Size = new System.Drawing.Size(150, 22);
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Location = new System.Drawing.Point(154, 0);
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Size = new System.Drawing.Size(50, 22);
            this.simpleButton_Add.Text = "Thêm";
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // simpleButton_Remove
            // 
            this.simpleButton_Remove.Location = new System.Drawing.Point(154, 26);
            this.simpleButton_Remove.Name = "simpleButton_Remove";
            this.simpleButton_Remove.Size = new System.Drawing.Size(50, 22);
            this.simpleButton_Remove.Text = "Xóa";
            this.simpleButton_Remove.Click += new System.EventHandler(this.simpleButton_Remove_Click);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(0, 26);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(150, 60);
            // 
            // ListChooseObjCtrl
            // 
            this.Controls.Add(this.buttonEditUserCtrl1);
            this.Controls.Add(this.simpleButton_Add);
            this.Controls.Add(this.simpleButton_Remove);
            this.Controls.Add(this.listBox1);
            this.Name = "ListChooseObjCtrl";
            this.Size = new System.Drawing.Size(206, 88);
            this.ResumeLayout(false);
        }

        #endregion

        public TVAMS.PresentationServices.Forms.UserControls.ButtonEditUserCtrl buttonEditUserCtrl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remove;
        private System.Windows.Forms.ListBox listBox1;
    }
}
