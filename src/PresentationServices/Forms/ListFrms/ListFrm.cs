/*
 * A catalogue window driven by two controllers: the list controller supplies rows, search fields
 * and deletion, and the detail controller creates, loads and saves the model that DetailFrm edits.
 * Load binds the unfiltered list and builds one text box per search filter; Search copies the
 * boxes into the filters and rebinds. Add and Edit prepare the detail controller and open
 * DetailFrm, and a saved dialog reruns the search. Delete asks first, deletes through UCCtrl and
 * reruns the search. In chooser mode, OK returns the focused row in SelectedModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TVAMS.PresentationServices.UIController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.Forms.ListFrms
{
    /// <summary>
    /// A catalogue's list: its rows in a grid, a search box per field of its search XML, add, edit
    /// and delete through a detail form and, in chooser mode, OK handing back the chosen row.
    /// </summary>
    public class ListFrm : System.Windows.Forms.Form
    {
        private UIListCtrl _listCtrl;
        private UIDetailCtrl _detailCtrl;
        /// <summary>
        /// Null until the first Load, which fills it once; the same filter objects are reused for
        /// every search.
        /// </summary>
        private IList<SearchFilter> _filters;
        /// <summary>
        /// Kept in the same order as _filters, so index i of each list refers to the same field.
        /// </summary>
        private IList<TextBox> _searchBoxes = new List<TextBox>();

        /// <summary>
        /// Loads the chosen row into the detail controller before it is edited.
        /// </summary>
        public Action<Guid> LoadDetail;

        /// <summary>
        /// Set by OK to the focused row, or to null when no row is focused, in which case the form
        /// stays open.
        /// </summary>
        public ObjectModel SelectedModel { get; private set; }

        /// <summary>
        /// Shows the OK button that hands back the chosen row.
        /// </summary>
        public bool ChooseMode
        {
            get { return this.simpleButton_OK.Visible; }
            set { this.simpleButton_OK.Visible = value; }
        }

        public ListFrm(string title, UIListCtrl listCtrl, UIDetailCtrl detailCtrl)
        {
            InitializeComponent();
            this.Text = title;
            this.gridView1.ViewCaption = title;
            _listCtrl = listCtrl;
            _detailCtrl = detailCtrl;
            // Defaults to the detail controller's own loader; a caller may replace it before Edit
            // is used.
            LoadDetail = detailCtrl.LoadModel;
        }

        private void ListFrm_Load(object sender, EventArgs e)
        {
            // Null asks for the whole list; text left in the search boxes from an earlier showing
            // is not applied here.
            this.gridControl1.DataSource = _listCtrl.GetList(null);
            // A list shown again with ShowDialog loads again; its search boxes are made only once.
            if (_filters != null)
                return;
            _filters = _listCtrl.GetSearchFilters();
            foreach (SearchFilter filter in _filters)
            {
                TextBox box = new TextBox();
                box.Width = 150;
                _searchBoxes.Add(box);
                this.flowLayoutPanel_Search.Controls.Add(new LabelControl { Text = filter.Caption, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                this.flowLayoutPanel_Search.Controls.Add(box);
            }
            // The search button is moved to the end of the panel, after the last box.
            this.flowLayoutPanel_Search.Controls.Add(this.simpleButton_Search);
        }

        private void simpleButton_Search_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _filters.Count; i++)
            {
                // Boxes and filters pair by index; an empty box sets that filter's Value to "".
                _filters[i].Value = _searchBoxes[i].Text.Trim();
            }
            this.gridControl1.DataSource = _listCtrl.GetList(_filters);
        }

        private void simpleButton_Add_Click(object sender, EventArgs e)
        {
            // NewModel must run first, because ShowDetail takes ObjModel as it is at that moment.
            _detailCtrl.NewModel();
            ShowDetail(true);
        }

        private void simpleButton_Edit_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the focused row is an ObjectModel.
            ObjectModel model = this.gridView1.GetFocusedRow() as ObjectModel;
            if (model == null)
                return;
            LoadDetail(model.GetID());
            ShowDetail(false);
        }

        private void ShowDetail(bool isNew)
        {
            // isNew is captured, so every OK press on the same detail form saves as the same
            // insert or update; errors are joined one per line.
            DetailFrm frm = new DetailFrm(this.Text, _detailCtrl.ObjModel,
                () => _detailCtrl.Save(isNew) ? "" : string.Join(Environment.NewLine, _detailCtrl.ValidationErrors));
            // Only a successful save refreshes, and it reruns the current search boxes rather than
            // reloading the full list.
            if (frm.ShowDialog(this) == DialogResult.OK)
                simpleButton_Search_Click(this, EventArgs.Empty);
        }

        private void simpleButton_Delete_Click(object sender, EventArgs e)
        {
            ObjectModel model = this.gridView1.GetFocusedRow() as ObjectModel;
            if (model == null || XtraMessageBox.Show("Bạn có chắc muốn xóa dòng đang chọn?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // UCCtrl deletes by the row's ID; on success the current search is rerun, otherwise
            // its validation errors are shown.
            if (_listCtrl.UCCtrl.Delete(model.GetID()))
                simpleButton_Search_Click(this, EventArgs.Empty);
            else
                XtraMessageBox.Show("Không xóa được dữ liệu. " + string.Join(Environment.NewLine, _listCtrl.UCCtrl.ValidationErrors), "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            SelectedModel = this.gridView1.GetFocusedRow() as ObjectModel;
            if (SelectedModel == null)
                return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Close_Click(object sender, EventArgs e)
        {
            // Shown modally, closing gives DialogResult.Cancel, so a chooser caller gets no
            // selection.
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanel_Search = new System.Windows.Forms.FlowLayoutPanel();
            this.simpleButton_Search = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.flowLayoutPanel_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Close = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel_Search
            // 
            this.flowLayoutPanel_Search.AutoSize = true;
            this.flowLayoutPanel_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_Search.Name = "flowLayoutPanel_Search";
            this.flowLayoutPanel_Search.Padding = new System.Windows.Forms.Padding(4);
            // 
            // simpleButton_Search
            // 
            this.simpleButton_Search.Name = "simpleButton_Search";
            this.simpleButton_Search.Text = "Tìm";
            this.simpleButton_Search.Click += new System.EventHandler(this.simpleButton_Search_Click);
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
            // flowLayoutPanel_Buttons
            // 
            this.flowLayoutPanel_Buttons.Controls.Add(this.simpleButton_Add);
            this.flowLayoutPanel_Buttons.Controls.Add(this.simpleButton_Edit);
            this.flowLayoutPanel_Buttons.Controls.Add(this.simpleButton_Delete);
            this.flowLayoutPanel_Buttons.Controls.Add(this.simpleButton_OK);
            this.flowLayoutPanel_Buttons.Controls.Add(this.simpleButton_Close);
            this.flowLayoutPanel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel_Buttons.Name = "flowLayoutPanel_Buttons";
            this.flowLayoutPanel_Buttons.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel_Buttons.Size = new System.Drawing.Size(800, 40);
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Text = "Thêm";
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // simpleButton_Edit
            // 
            this.simpleButton_Edit.Name = "simpleButton_Edit";
            this.simpleButton_Edit.Text = "Sửa";
            this.simpleButton_Edit.Click += new System.EventHandler(this.simpleButton_Edit_Click);
            // 
            // simpleButton_Delete
            // 
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Text = "Xóa";
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "Chọn";
            this.simpleButton_OK.Visible = false;
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Close
            // 
            this.simpleButton_Close.Name = "simpleButton_Close";
            this.simpleButton_Close.Text = "Đóng";
            this.simpleButton_Close.Click += new System.EventHandler(this.simpleButton_Close_Click);
            // 
            // ListFrm
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.flowLayoutPanel_Search);
            this.Controls.Add(this.flowLayoutPanel_Buttons);
            this.Name = "ListFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ListFrm_Load);
            this.flowLayoutPanel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Search;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Search;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Buttons;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Edit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Close;
    }
}
