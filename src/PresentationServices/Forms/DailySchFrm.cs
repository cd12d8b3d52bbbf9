/*
 * Lists, in a read-only grid, one day's schedule orders for a channel, an ad type and a date. The
 * constructor fills the two combos from Chanel and AdType and sets the date. The Xem button, the
 * Enter key (AcceptButton) and the form's Load event all run the same handler. That handler asks
 * DailySchOrd for that day, binds the list, and puts the row count in the caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TVAMS.BusinessServices.BusinessObjects;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// The daily schedule of the chosen channel and ad type on a date, with each booking's priority spots.
    /// </summary>
    public class DailySchFrm : System.Windows.Forms.Form
    {
        public DailySchFrm(DateTime date)
        {
            InitializeComponent();
            this.comboBoxEdit_Chanel.DisplayMember = "Name";
            this.comboBoxEdit_Chanel.DataSource = Chanel.GetChanelList();
            this.comboBoxEdit_AdType.DisplayMember = "Name";
            // The ad type combo hands back its AdTypeID, while the channel combo is read by its
            // displayed Name text.
            this.comboBoxEdit_AdType.ValueMember = "AdTypeID";
            this.comboBoxEdit_AdType.DataSource = AdType.GetAdTypeTable();
            this.dateEdit_Date.DateTime = date;
        }

        private void simpleButton_Xem_Click(object sender, EventArgs e)
        {
            // Without both a channel and an ad type chosen nothing is queried, and the grid keeps
            // whatever it already shows.
            if (comboBoxEdit_Chanel.SelectedIndex < 0 || comboBoxEdit_AdType.SelectedIndex < 0)
                return;
            // ToList fixes the result once, so the grid and the count in the caption see the same
            // rows.
            List<DailySchedulerOrderModel> list = DailySchOrd.GetDailySchOrdsOfDate(comboBoxEdit_Chanel.Text, dateEdit_Date.DateTime,
                Convert.ToInt32(comboBoxEdit_AdType.SelectedValue)).ToList();
            gridControl1.DataSource = list;
            // With 12 orders on 05/03/2024 the caption ends in "05/03/2024 (12 spot)".
            gridView1.ViewCaption = "Lịch phát sóng ngày " + dateEdit_Date.DateTime.ToString("dd/MM/yyyy") + " (" + list.Count + " spot)";
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Chanel = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Chanel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_AdType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_AdType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Date = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Date = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Xem = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl_Chanel);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Chanel);
            this.panelControl1.Controls.Add(this.labelControl_AdType);
            this.panelControl1.Controls.Add(this.comboBoxEdit_AdType);
            this.panelControl1.Controls.Add(this.labelControl_Date);
            this.panelControl1.Controls.Add(this.dateEdit_Date);
            this.panelControl1.Controls.Add(this.simpleButton_Xem);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1100, 40);
            this.labelControl_Chanel.AutoSize = true;
            this.labelControl_Chanel.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Chanel.Text = "Kênh:";
            // 
            // comboBoxEdit_Chanel
            // 
            this.comboBoxEdit_Chanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEdit_Chanel.Location = new System.Drawing.Point(60, 8);
            this.comboBoxEdit_Chanel.Size = new System.Drawing.Size(230, 22);
            this.labelControl_AdType.AutoSize = true;
            this.labelControl_AdType.Location = new System.Drawing.Point(305, 12);
            this.labelControl_AdType.Text = "Loại QC:";
            // 
            // comboBoxEdit_AdType
            // 
            this.comboBoxEdit_AdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEdit_AdType.Location = new System.Drawing.Point(370, 8);
            this.comboBoxEdit_AdType.Size = new System.Drawing.Size(180, 22);
            this.labelControl_Date.AutoSize = true;
            this.labelControl_Date.Location = new System.Drawing.Point(565, 12);
            this.labelControl_Date.Text = "Ngày:";
            // 
            // dateEdit_Date
            // 
            this.dateEdit_Date.Location = new System.Drawing.Point(610, 8);
            this.dateEdit_Date.Size = new System.Drawing.Size(130, 22);
            // 
            // simpleButton_Xem
            // 
            this.simpleButton_Xem.Location = new System.Drawing.Point(755, 7);
            this.simpleButton_Xem.Size = new System.Drawing.Size(75, 25);
            this.simpleButton_Xem.Text = "Xem";
            this.simpleButton_Xem.Click += new System.EventHandler(this.simpleButton_Xem_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowViewCaption = true;
            // 
            // DailySchFrm
            // 
            this.AcceptButton = this.simpleButton_Xem;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "DailySchFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lịch phát sóng ngày";
            this.Load += new System.EventHandler(this.simpleButton_Xem_Click);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Chanel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Chanel;
        private DevExpress.XtraEditors.LabelControl labelControl_AdType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AdType;
        private DevExpress.XtraEditors.LabelControl labelControl_Date;
        private DevExpress.XtraEditors.DateEdit dateEdit_Date;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Xem;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
