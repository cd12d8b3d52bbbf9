/*
 * Runs the catalogue screens' list and detail controllers, and the list form, against the shared
 * test database. Most tests go through AddEditSearchDelete, whose fill callback gets the model and
 * a row index: 0 and 1 for the two new rows, 2 for the edit. Further tests check that invalid
 * codes and deletes of used rows are refused, that add, update and delete leave audit rows, and
 * how the list form behaves when shown. The form tests reach DataGridView's protected mouse
 * handlers through reflection. Being in the "db" collection, these tests share one DatabaseFixture
 * and never run in parallel with the other classes in that collection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.BusinessServices.UCController;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;
using TVAMS.PresentationServices.Forms.ListFrms;
using TVAMS.PresentationServices.UIController;
using TVAMS.PresentationServices.ViewObjects;
using Xunit;

namespace TVAMS.Tests
{
    [Collection("db")]
    public class CatalogueTests
    {
        /// <summary>
        /// As a user of the list screen: adds two rows, edits the first, finds it by the search
        /// XML's first field, deletes the second. Returns the edited row's ID.
        /// </summary>
        private static Guid AddEditSearchDelete(UIListCtrl list, UIDetailCtrl detail, Action<dynamic, int> fill)
        {
            // Only the IDs are kept between steps, and each later step reloads or looks up rows by
            // them.
            Guid[] ids = new Guid[2];
            for (int i = 0; i < 2; i++)
            {
                // A fresh model on each pass makes the second save a second insert rather than a
                // change to row 0. Save(true) is used for both new rows and Save(false) for the
                // edit after LoadModel.
                detail.NewModel();
                fill(detail.ObjModel, i);
                // The assertion message joins ValidationErrors so that a refused save shows its
                // reasons.
                Assert.True(detail.Save(true), string.Join(";", detail.ValidationErrors));
                ids[i] = detail.ObjModel.GetID();
            }
            detail.LoadModel(ids[0]);
            fill(detail.ObjModel, 2);
            Assert.True(detail.Save(false), string.Join(";", detail.ValidationErrors));

            // Only the list's first search filter is used. Its value is read by reflection from
            // the edited model's property named FieldName, so that field must be a public property
            // of the model. Single() fails on zero or several matches, so the edited value must be
            // unique in the database, as "PRX" is.
            SearchFilter filter = list.GetSearchFilters()[0];
            filter.Value = Convert.ToString(detail.ObjModel.GetType().GetProperty(filter.FieldName).GetValue(detail.ObjModel, null));
            IList found = list.GetList(new[] { filter });
            Assert.Equal(ids[0], ((ObjectModel)found.Cast<object>().Single()).GetID());

            // After the delete, GetByID must return null for row 1, and the unfiltered list (null
            // filters) must still hold exactly one row with row 0's ID.
            Assert.True(list.UCCtrl.Delete(ids[1]));
            Assert.Null(list.UCCtrl.GetByID(ids[1]));
            Assert.Equal(1, list.GetList(null).Cast<ObjectModel>().Count(m => m.GetID() == ids[0]));
            return ids[0];
        }

        /// <summary>
        /// Index 2 marks the edit. With prefix "PR", row 0 gets "PR0" / "PR name 0", row 1 gets
        /// "PR1", and the edit turns row 0 into "PRX" / "PR name 2".
        /// </summary>
        private static void FillCode(dynamic m, int i, string prefix)
        {
            m.Code = prefix + (i == 2 ? "X" : i.ToString());
            m.Name = prefix + " name " + i;
        }

        [Fact]
        public void Prices()
        {
            // Each price row has a ValidFrom and ValidTo that span one calendar year.
            Guid id = AddEditSearchDelete(new UIListCtrl(new UCManagePriceCtrl(), typeof(PriceModel), "Price.xml"), new UIDetailCtrl(new UCManagePriceCtrl()), (m, i) =>
            {
                FillCode(m, i, "PR");
                m.ValidFrom = new DateTime(2031, 1, 1);
                m.ValidTo = new DateTime(2031, 12, 31);
            });
            // GetFullCode is expected to find the edited row case-insensitively by code ("prx") or
            // by its name, and to answer "code - name". An unknown key gives an empty string.
            Assert.Equal("PRX - PR name 2", new UCManagePriceCtrl().GetFullCode("prx"));
            Assert.Equal("PRX - PR name 2", new UCManagePriceCtrl().GetFullCode("PR name 2"));
            Assert.Equal("", new UCManagePriceCtrl().GetFullCode("none"));
            // The stored ValidTo is read back through Price.GetPriceByID rather than through the
            // controllers that wrote it.
            Assert.Equal(new DateTime(2031, 12, 31), ((PriceDTO)Price.GetPriceByID(id)).ValidTo);
        }

        [Fact]
        public void PriceDetails()
        {
            // The booking supplies an existing Price and BlockGroup for the foreign keys. The row
            // index varies Duration and Amount: the edit (i = 2) gives Duration 1002 and Amount
            // 15000.
            TestBooking b = new TestBooking("PD", new DateTime(2031, 2, 1));
            AddEditSearchDelete(new UIListCtrl(new UCManagePriceDetailCtrl(), typeof(PriceDetailModel), "PriceDetail.xml"), new UIDetailCtrl(new UCManagePriceDetailCtrl()), (m, i) =>
            {
                m.PriceID = b.Price;
                m.BlockGroupID = b.BlockGroup;
                m.Duration = 1000 + i;
                m.Amount = 5000m * (i + 1);
            });
        }

        [Fact]
        public void BlockGroups()
        {
            AddEditSearchDelete(new UIBlockGroupListCtrl(), new UIDetailCtrl(new UCManageBlockGroupCtrl()), (m, i) => FillCode(m, i, "BGT"));
            Assert.Equal("BGTX - BGT name 2", new UCManageBlockGroupCtrl().GetFullCode("BGTX"));
            // The edit renamed BGT0 to BGTX, so the old code no longer finds a row.
            Assert.Equal("", new UCManageBlockGroupCtrl().GetFullCode("BGT0"));
        }

        [Fact]
        public void ProductCategories()
        {
            AddEditSearchDelete(new UIListCtrl(new UCManageProductCategoryCtrl(), typeof(ProductCategoryModel), "ProductCategory.xml"),
                new UIDetailCtrl(new UCManageProductCategoryCtrl()), (m, i) => FillCode(m, i, "PC"));
            Assert.Equal("PCX - PC name 2", new UCManageProductCategoryCtrl().GetFullCode("pcx"));
        }

        [Fact]
        public void CustomerGroups()
        {
            AddEditSearchDelete(new UICustomerGroupListCtrl(), new UIDetailCtrl(new UCManageCustomerGroupCtrl()), (m, i) => FillCode(m, i, "CG"));
        }

        [Fact]
        public void Groups()
        {
            AddEditSearchDelete(new UIGroupListCtrl(), new UIDetailCtrl(new UCManageGroupCtrl()), (m, i) => FillCode(m, i, "GR"));
        }

        [Fact]
        public void ContractSectionsLoadTheChosenSection()
        {
            TestBooking b = new TestBooking("CS", new DateTime(2031, 3, 1));
            UIContractSectionCtrl detail = new UIContractSectionCtrl();
            // The detail controller is kept in a variable so that GetDefaultContractSection can be
            // called on it after the round trip.
            Guid id = AddEditSearchDelete(new UIListCtrl(new UCManageContractSectionCtrl(), typeof(ContractSectionModel), "ContractSection.xml"), detail, (m, i) =>
            {
                FillCode(m, i, "CST");
                m.ContractID = b.Contract;
            });
            // The booking's own section and a random unknown ID must both leave the model with
            // code "DKCS", the section made by the test booking.
            detail.GetDefaultContractSection(b.Section);
            Assert.Equal("DKCS", detail.ObjModel.GetCode());
            detail.GetDefaultContractSection(Guid.NewGuid());
            Assert.Equal("DKCS", detail.ObjModel.GetCode());
        }

        [Fact]
        public void PriorityPolicyDetails()
        {
            // The policy detail's controller is built without arguments. Every row gets Position
            // "B" and 10 percent, and only the code and name vary.
            AddEditSearchDelete(new UIListCtrl(new UCManagePriorityPolicyDetailCtrl(), typeof(PriorityPolicyDetailModel), "PriorityPolicyDetail.xml"),
                new UIPriorityPolicyDetailCtrl(), (m, i) =>
                {
                    FillCode(m, i, "PP");
                    m.Position = "B";
                    m.Percentage = 10m;
                });
        }

        [Fact]
        public void EmptyOrDuplicateCodeAndDeleteOfAUsedRowAreRefused()
        {
            TestBooking b = new TestBooking("VAL", new DateTime(2031, 4, 1));
            UCManageBlockGroupCtrl ctrl = new UCManageBlockGroupCtrl();
            // The row count is taken first so that the end of the test can show that no refused
            // call added or removed a row.
            int count = ctrl.GetDTOList().Count;

            // A code of only whitespace is refused, with exactly one message.
            Assert.False(ctrl.Add(new BlockGroupDTO { ID = Guid.NewGuid(), Code = " " }));
            Assert.Equal(new[] { "Mã không được để trống" }, ctrl.ValidationErrors);
            // "bgval" is refused as a duplicate of the booking's block group "BGVAL", so the code
            // comparison ignores case.
            Assert.False(ctrl.Add(new BlockGroupDTO { ID = Guid.NewGuid(), Code = "bgval" }));
            Assert.Equal(new[] { "Mã [bgval] đã tồn tại trong hệ thống" }, ctrl.ValidationErrors);
            // An update that empties the code of an existing row is refused. The final GetByID
            // shows that the stored code is still "BGVAL".
            BlockGroupDTO used = (BlockGroupDTO)ctrl.GetByID(b.BlockGroup);
            used.Code = "";
            Assert.False(ctrl.Update(used));

            // The block group is in use by the booking, so the delete is refused and the row count
            // stays the same.
            Assert.False(ctrl.Delete(b.BlockGroup));
            Assert.Equal(new[] { "Không thể xóa vì dữ liệu đang được sử dụng" }, ctrl.ValidationErrors);
            Assert.Equal(count, ctrl.GetDTOList().Count);
            Assert.Equal("BGVAL", ((BlockGroupDTO)ctrl.GetByID(b.BlockGroup)).Code);
        }

        [Fact]
        public void AuditTrailShowsEveryChange()
        {
            // One customer group goes through add, update and delete, and each step must leave one
            // audit row.
            UCManageCustomerGroupCtrl ctrl = new UCManageCustomerGroupCtrl();
            CustomerGroupDTO dto = new CustomerGroupDTO { ID = Guid.NewGuid(), Code = "AUD", Name = "Old" };
            Assert.True(ctrl.Add(dto));
            dto.Name = "New";
            Assert.True(ctrl.Update(dto));
            Assert.True(ctrl.Delete(dto.ID));

            // The audit rows are filtered to this object's ID and sorted by Time, so they appear
            // in the order the actions were done.
            AuditModel[] rows = Audit.GetAuditList().Select(a => AuditModel.FromDTO((AuditDTO)a)).Where(a => a.ObjectID == dto.ID).OrderBy(a => a.Time).ToArray();
            Assert.Equal(new[] { "Create", "Update", "Delete" }, rows.Select(a => a.Action));
            Assert.All(rows, a => Assert.Equal("admin", a.User));
            Assert.All(rows, a => Assert.Equal("CustomerGroup", a.Object));
            // The update's description records the Name change as "old -> new".
            Assert.Equal("Old -> New", rows[1].Description);
        }

        /// <summary>
        /// Searches depth-first through every descendant of parent, listing each matching control
        /// before the matches inside it. An empty control tree gives an empty array.
        /// </summary>
        private static T[] Find<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(Find<T>(c))).ToArray();
        }

        /// <summary>
        /// The product category list as the main window and the chooser build it.
        /// </summary>
        private static ListFrm ProductCategoryList()
        {
            UIListCtrl list = new UIListCtrl(new UCManageProductCategoryCtrl(), typeof(ProductCategoryModel), "ProductCategory.xml");
            // The detail controller shares the list's UCCtrl instead of creating its own.
            return new ListFrm("Nhóm sản phẩm", list, new UIDetailCtrl(list.UCCtrl));
        }

        [Fact]
        public void ReopenedListKeepsOneSearchBoxPerField()
        {
            ListFrm frm = ProductCategoryList();
            // Close is posted with BeginInvoke from Load, so each ShowDialog returns as soon as
            // the form has loaded. Search boxes added again on every load would show up as extra
            // TextBoxes.
            frm.Load += (s, e) => frm.BeginInvoke(new Action(frm.Close));
            for (int i = 0; i < 3; i++)
                frm.ShowDialog();
            // ProductCategory.xml searches by Mã and Tên.
            Assert.Equal(2, Find<TextBox>(frm).Length);
        }

        [Fact]
        public void ChooserTakesTheRowChosenByItsRowHeader()
        {
            // Two more categories make sure the grid has several rows, so its last row is not the
            // first one.
            foreach (string code in new[] { "RH1", "RH2" })
                Assert.True(new UCManageProductCategoryCtrl().Add(new ProductCategoryDTO { ID = Guid.NewGuid(), Code = code, Name = code }));
            ListFrm frm = ProductCategoryList();
            frm.ChooseMode = true;
            Guid chosen = Guid.Empty;
            // The click is made in Shown, once the grid is laid out and its row header rectangles
            // are real.
            frm.Shown += (s, e) =>
            {
                DataGridView grid = Find<DataGridView>(frm).Single();
                int last = grid.Rows.Count - 1;
                // Column index -1 gives the row header's rectangle. The click lands 5 pixels in
                // from its left edge and halfway down.
                Rectangle header = grid.GetCellDisplayRectangle(-1, last, false);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + header.Height / 2, 0);
                // The protected mouse handlers are called in the order a real click raises them.
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
                // The expected ID is taken from the clicked row before "Chọn" is pressed and
                // closes the dialog.
                chosen = ((ObjectModel)grid.Rows[last].DataBoundItem).GetID();
                Find<SimpleButton>(frm).Single(b => b.Text == "Chọn").PerformClick();
            };
            // The dialog must end with OK, and SelectedModel must be the row picked by its header,
            // not the grid's first row.
            Assert.Equal(DialogResult.OK, frm.ShowDialog());
            Assert.Equal(chosen, frm.SelectedModel.GetID());
        }
    }
}
