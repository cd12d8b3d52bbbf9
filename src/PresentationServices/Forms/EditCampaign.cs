/*
 * Lets the user pick a new campaign for one tape and saves it through the Tape business rule. The
 * caller fills txtoldCampagin, _dataCampaignTNS and tapeCode before the form loads. Load shows the
 * old campaign and the distinct choices; Save looks the tape up by code, sets Campaign and updates
 * it. The outcome lands in the static DoiChieuTNSThang.isSuccess, which is shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;

namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// Changes the campaign of a tape to one of the campaigns of the TNS report; the caller sets the
    /// public fields before ShowDialog and reads DoiChieuTNSThang.isSuccess (false until it saves).
    /// </summary>
    public class EditCampaign : System.Windows.Forms.Form
    {
        public string txtoldCampagin;
        public List<string> _dataCampaignTNS;
        public string tapeCode;

        public EditCampaign()
        {
            InitializeComponent();
            // Reset here so a dialog closed by Cancel or the window button reports false, not an
            // earlier dialog's result.
            DoiChieuTNSThang.isSuccess = false;
        }

        private void EditCampaign_Load(object sender, EventArgs e)
        {
            this.textBox_OldCampaign.Text = txtoldCampagin;
            // A null list gives an empty combo; Distinct drops repeated names, so [A, B, A] shows
            // A and B.
            this.comboBoxEdit_Campaign.Items.AddRange((_dataCampaignTNS ?? new List<string>()).Distinct().ToArray());
            // The first choice is preselected, so Save has an item unless the list is empty.
            if (this.comboBoxEdit_Campaign.Items.Count > 0)
                this.comboBoxEdit_Campaign.SelectedIndex = 0;
        }

        private void simpleButton_Save_Click(object sender, EventArgs e)
        {
            // The tape is fetched by code at save time; a missing tape or no chosen item stops
            // with a warning and leaves isSuccess false.
            TapeDTO tape = Tape.GetTapeByCode(tapeCode);
            if (tape == null || this.comboBoxEdit_Campaign.SelectedItem == null)
            {
                XtraMessageBox.Show(tape == null ? "Không tìm thấy băng " + tapeCode : "Vui lòng chọn một Campaign", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            tape.Campaign = this.comboBoxEdit_Campaign.SelectedItem.ToString();
            Tape rule = new Tape(tape);
            // A failed update keeps the form open, shows the rule's validation errors one per
            // line, and leaves isSuccess false.
            DoiChieuTNSThang.isSuccess = rule.Update();
            if (!DoiChieuTNSThang.isSuccess)
            {
                XtraMessageBox.Show("Không lưu được Campaign. " + string.Join(Environment.NewLine, rule.ValidationErrors), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl_Old = new DevExpress.XtraEditors.LabelControl();
            this.textBox_OldCampaign = new System.Windows.Forms.TextBox();
            this.labelControl_New = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Campaign = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Save = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl_Old
            // 
            this.labelControl_Old.AutoSize = true;
            this.labelControl_Old.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Old.Name = "labelControl_Old";
            this.labelControl_Old.Text = "Campaign cũ";
            // 
            // textBox_OldCampaign
            // 
            this.textBox_OldCampaign.Location = new System.Drawing.Point(140, 12);
            this.textBox_OldCampaign.Name = "textBox_OldCampaign";
            this.textBox_OldCampaign.ReadOnly = true;
            this.textBox_OldCampaign.Size = new System.Drawing.Size(300, 22);
            this.textBox_OldCampaign.TabStop = false;
            // 
            // labelControl_New
            // 
            this.labelControl_New.AutoSize = true;
            this.labelControl_New.Location = new System.Drawing.Point(12, 50);
            this.labelControl_New.Name = "labelControl_New";
            this.labelControl_New.Text = "Campaign TNS";
            // 
            // comboBoxEdit_Campaign
            // 
            this.comboBoxEdit_Campaign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEdit_Campaign.Location = new System.Drawing.Point(140, 47);
            this.comboBoxEdit_Campaign.Name = "comboBoxEdit_Campaign";
            this.comboBoxEdit_Campaign.Size = new System.Drawing.Size(300, 22);
            // 
            // simpleButton_Save
            // 
            this.simpleButton_Save.Location = new System.Drawing.Point(260, 85);
            this.simpleButton_Save.Name = "simpleButton_Save";
            this.simpleButton_Save.Size = new System.Drawing.Size(85, 28);
            this.simpleButton_Save.Text = "Lưu";
            this.simpleButton_Save.Click += new System.EventHandler(this.simpleButton_Save_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(355, 85);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(85, 28);
            this.simpleButton_Cancel.Text = "Hủy";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // EditCampaign
            // 
            this.AcceptButton = this.simpleButton_Save;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new System.Drawing.Size(455, 125);
            this.Controls.Add(this.labelControl_Old);
            this.Controls.Add(this.textBox_OldCampaign);
            this.Controls.Add(this.labelControl_New);
            this.Controls.Add(this.comboBoxEdit_Campaign);
            this.Controls.Add(this.simpleButton_Save);
            this.Controls.Add(this.simpleButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCampaign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sửa Campaign của băng";
            this.Load += new System.EventHandler(this.EditCampaign_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Old;
        private System.Windows.Forms.TextBox textBox_OldCampaign;
        private DevExpress.XtraEditors.LabelControl labelControl_New;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Campaign;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Save;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
    }
}
