// Stand-in for DevExpress XtraReports (not served): the preview shows the report's data in a grid window.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        Form preview; // kept so the window stays alive

        public object DataSource { get; set; }

        public void ShowPreview()
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, DataSource = DataSource
            };
            preview = new Form { Text = GetType().Name, Size = new Size(1000, 600) };
            preview.Controls.Add(grid);
            preview.Show();
        }
    }
}
