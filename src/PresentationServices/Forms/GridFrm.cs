/*
 * A read-only grid window: the constructor binds whatever data source it is given and uses the
 * title for both the window and the grid caption, and the form keeps no other state.
 */
namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// Shows a table or a list of rows in a grid under a caption.
    /// </summary>
    public class GridFrm : System.Windows.Forms.Form
    {
        public GridFrm(string title, object dataSource)
        {
            InitializeComponent();
            this.Text = title;
            this.gridView1.ViewCaption = title;
            this.gridControl1.DataSource = dataSource;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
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
            // GridFrm
            // 
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.gridControl1);
            this.Name = "GridFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
