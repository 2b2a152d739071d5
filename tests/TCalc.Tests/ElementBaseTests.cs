/*
 * Drives the standard-parts base viewer against a temporary copy of details.tcd, so deletions and
 * imports never touch the file beside the program; each test deletes its copy in finally. Private
 * controls and fields are reached by reflection through Get. One theory checks, for each of the
 * five detail kinds, that double-clicking a grid row loads it into the element form's current
 * element. The other deletes a document and imports a CSV table under a new document name, then
 * checks both the viewer's list and the SQLite file itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elements.ElementsDBClasses;
using Xunit;

namespace Elements.Tests
{
    /// <summary>The base of standard parts (details.tcd) through its viewer, on a copy of the base.</summary>
    public class ElementBaseTests
    {
        /// <summary>
        /// Norm selected on the element form and handed to the viewer along with the detail kind.
        /// </summary>
        private const string RD = "РД 10-249-98";

        private static string CopyBase()
        {
            // A GUID in the name keeps each copy separate.
            string path = Path.Combine(Path.GetTempPath(), "details_" + Guid.NewGuid().ToString("N") + ".tcd");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "details.tcd"), path);
            return path;
        }

        private static T Get<T>(object o, string name)
        {
            // GetField returns null for a wrong name, which ends in a NullReferenceException; a
            // wrong T throws InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static FormElementDBViewer Open(string path, string detail, Form owner = null)
        {
            var viewer = new FormElementDBViewer(detail, RD) { Owner = owner };
            // DETAILBASE points the viewer at the copy before FillInFormForCurrentDet loads the
            // documents for the detail and norm.
            viewer.SetDataByTag(new List<string[]> { new[] { "DETAILBASE", path } });
            viewer.FillInFormForCurrentDet(detail, RD);
            return viewer;
        }

        private static List<string> Docs(FormElementDBViewer viewer)
        {
            return Get<ListBox>(viewer, "docsListBox").Items.Cast<string>().ToList();
        }

        private static IEnumerable<string> Bound(Control parent, string property)
        {
            // Texts of the parent's direct TextBox children whose binding targets property; boxes
            // nested in inner containers are not seen.
            return parent.Controls.OfType<TextBox>().Where(tb => tb.DataBindings.Cast<Binding>()
                .Any(b => b.BindingMemberInfo.BindingMember == property)).Select(tb => tb.Text);
        }

        [Theory]
        [InlineData("pipe", typeof(Pipe))]
        [InlineData("elbow", typeof(Elbow))]
        [InlineData("reducer", typeof(Reducer))]
        [InlineData("tee", typeof(Tee))]
        [InlineData("end", typeof(End))]
        public void PickedRow_FillsTheCurrentElement(string detail, Type type)
        {
            string path = CopyBase();
            AbstrElement.QuickLoad = true;
            try
            {
                using (var form = new FormElemPanels())
                {
                    typeof(FormElemPanels).GetField("calcinfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new FormInfo());
                    Get<ComboBox>(form, "NormcomboBox").SelectedItem = RD;
                    // as FormElemPanels_Load, which the form not shown does not run
                    Get<ComboBox>(form, "MTYPcomboBox").SelectedIndex = 0;
                    // Called directly with the event data the detail menu would send.
                    form.ChangePanels(new DetailEventArgs(detail));
                    // Set before the pick and checked afterwards: taking a row from the base is
                    // expected to keep the working temperature.
                    form.currentelem.Temperature = 250;
                    AbstrElement before = form.currentelem;
                    double da;
                    string mat;
                    using (var viewer = Open(path, detail, form))
                    {
                        // Reading Handle forces the viewer's window to be created.
                        Assert.NotEqual(IntPtr.Zero, viewer.Handle);
                        // The first document is selected, and row 1 of its grid is picked; its Da
                        // and mat are kept for comparison.
                        Get<ListBox>(viewer, "docsListBox").SelectedIndex = 0;
                        var grid = Get<DataGridView>(viewer, "detailsGridView");
                        Assert.True(Culture.TryParse(grid.Rows[1].Cells["Da"].Value.ToString(), out da));
                        mat = grid.Rows[1].Cells["mat"].Value.ToString();
                        // The private double-click handler is called with column 0, row 1, as a
                        // user's double-click on that row would.
                        typeof(FormElementDBViewer).GetMethod("detailsGridView_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(viewer, new object[] { grid, new DataGridViewCellEventArgs(0, 1) });
                    }
                    Assert.IsType(type, form.currentelem);
                    Assert.Equal(da, form.currentelem.Main_Diameter);
                    Assert.Equal(mat, form.currentelem.Mat);
                    Assert.Equal(250, form.currentelem.Temperature);
                    // a new element is current and the geometry panel shows the picked row (a tee is
                    // cleared in place by the Clear button; the tee panel's boxes are bound before the
                    // panel is placed on the form and stay inactive under Mono)
                    if (type != typeof(Tee))
                    {
                        // Every kind except the tee must get a new element; the tee is cleared in
                        // place, as the comment above explains.
                        Assert.NotSame(before, form.currentelem);
                        // da.ToString() uses the current culture, as the bound text box is
                        // expected to.
                        Assert.Contains(da.ToString(), Bound(Get<Control>(form, "panelGeom"), "Main_Diameter"));
                    }
                }
            }
            finally
            {
                AbstrElement.QuickLoad = false;
                File.Delete(path);
            }
        }

        [Fact]
        public void DeletedDocumentIsGone_ImportedCsvIsListed()
        {
            string path = CopyBase();
            try
            {
                using (var viewer = Open(path, ResDetType.pipe))
                {
                    // without a licence key only the first document is listed
                    Assert.Equal(new[] { "ГОСТ 8732-78" }, Docs(viewer));
                    // The viewer's private database object removes the document, and a reload must
                    // then list nothing.
                    var db = Get<ElementSQlDatabase>(viewer, "elementbase");
                    db.DeleteSelected("ГОСТ 8732-78");
                    viewer.FillInFormForCurrentDet(ResDetType.pipe, RD);
                    Assert.Empty(Docs(viewer));

                    using (var importer = new SQLTableImporter(ResReport.pipe, RD))
                    {
                        // The header names the columns, fields are separated by ';' with decimal
                        // commas, and the apostrophe in the last material checks that a quote mark
                        // is stored as text.
                        Assert.True(importer.parseTable("Dn;Da;S;jw;C1;Sk;mat\r\n100;108;4,5;1;0,6;0;20\r\n150;159;6;1;0,8;0;O'Brien\r\n"));
                        importer.docBox.Text = "ТУ 14-3Р-55-2001";
                        // The OK handler is called directly and must set DialogResult.OK before
                        // CreateTable stores the table.
                        importer.okbutton_Click(null, EventArgs.Empty);
                        Assert.Equal(DialogResult.OK, importer.DialogResult);
                        db.CreateTable(importer, ResReport.pipe);
                    }
                    viewer.FillInFormForCurrentDet(ResDetType.pipe, RD);
                    Assert.Equal(new[] { "ТУ 14-3Р-55-2001" }, Docs(viewer));
                    DataTable table = Get<DataSet>(viewer, "detailtables").Tables[0];
                    // The second CSV line is expected with the document name first, numbers as
                    // doubles (6 → 6d, 0,8 → 0.8) and the material text intact.
                    Assert.Equal(new object[] { "ТУ 14-3Р-55-2001", 150d, 159d, 6d, 1d, 0.8, 0d, "O'Brien" }, table.Rows[1].ItemArray);
                }
                using (var con = new SQLiteConnection("Data Source=" + path))
                {
                    con.Open();
                    // A separate connection checks the file itself: the deleted document's table
                    // must be gone, not only left off the list.
                    var tables = new SQLiteCommand("select count(*) from sqlite_master where name = 'GOST_8732_78'", con);
                    Assert.Equal(0L, tables.ExecuteScalar());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
