/*
 * Checks MatbaseDBuser against the base file copied into the output folder. It covers stress
 * interpolation under the RD and PNAE rules, zero results with an error outside the tables, and
 * adding and deleting materials on a temporary copy. It also drives the column and row editing of
 * FormAddMaterial. xUnit builds a new instance for every test, so the constructor's and Dispose's
 * save and restore of culture, QuickLoad and base path wrap each test. Tests that write to the
 * base work on a copy, which keeps the shipped file the same for the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// The materials base dPIPE_matbase.tcm that the build puts next to TCalc.exe: stress look-up,
    /// adding and deleting materials. Runs under ru-RU, the culture the program sets.
    /// </summary>
    public class MatbaseTests : IDisposable
    {
        // the build copies the base into the test output folder
        private static readonly string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dPIPE_matbase.tcm");
        private readonly MatbaseDBuser db = new MatbaseDBuser();
        /// <summary>
        /// Field initializers run before the constructor body, so this field and quick capture the
        /// values before the constructor changes them.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly bool quick = AbstrElement.QuickLoad;
        /// <summary>
        /// Stays null unless a test makes a copy, and only then does Dispose delete a file.
        /// </summary>
        private string copy;

        public MatbaseTests()
        {
            // Under ru-RU the comma is the decimal separator, as in the "0,1" column names and the
            // "0,5" inputs.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            AbstrElement.QuickLoad = true;
            db.setBasePAth(shipped);
        }

        public void Dispose()
        {
            db.setBasePAth(shipped);
            AbstrElement.QuickLoad = quick;
            Thread.CurrentThread.CurrentCulture = culture;
            // The copy is deleted only after the base path has been moved back to the shipped
            // file.
            if (copy != null) File.Delete(copy);
        }

        // log10 interpolation over the service life, as the norms prescribe
        private static double Life(double s1, double s2, double y1, double y2, double y)
        {
            // Interpolates log10 of the stress linearly in log10 of the life. For example,
            // Life(87, 81, 100, 200, 150) uses the fraction log10(1.5)/log10(2) = 0.585, giving
            // 10^(1.9395 − 0.585·0.0310) ≈ 83.4.
            return Math.Pow(10, Math.Log10(s1) + (Math.Log10(y) - Math.Log10(y1)) / (Math.Log10(y2) - Math.Log10(y1)) * (Math.Log10(s2) - Math.Log10(s1)));
        }

        [Fact]
        public void RdStressIsInterpolatedOverTemperatureAndServiceLife()
        {
            // The third argument to Equal is a precision of 6 decimal places.
            Assert.Equal(147, db.getAlstress("rd", "20", 20, 100), 6);
            // The temperature 150.5 is 0.5 of the 50-degree step between the rows giving 139 and
            // 136, so the expected value is 139 − 0.03 = 138.97.
            Assert.Equal(139 + (136 - 139) * 0.5 / 50, db.getAlstress("rd", "20", 150.5, 100), 6);
            double at400 = Life(87, 81, 100, 200, 150), at420 = Life(74, 68, 100, 200, 150);
            // The value 410 lies midway between the 400 and 420 rows. Each row is first
            // interpolated over life to 150, and the two results are then averaged.
            Assert.Equal((at400 + at420) / 2, db.getAlstress("rd", "20", 410, 150), 6);
        }

        [Fact]
        public void PnaeStressIsTheLeastOfUltimateYieldAndLongTermStrength()
        {
            // steel 20, no creep: Rp0.2/1.5 at 125 C between 226 (100 C) and 216 (150 C)
            Assert.Equal(221 / 1.5, db.getAlstress("pnae", "20", 125, 100), 6);
            // 08Kh18N10T at 600 C: long-term strength between 100 and 200 thousand h governs
            Assert.Equal(Life(122, 112, 100, 200, 150) / 1.5, db.getAlstress("pnae", "08Х18Н10Т", 600, 150), 6);
            // At a life of 100 under pnae2021, the same table value 122 is used with no
            // interpolation over life.
            Assert.Equal(122 / 1.5, db.getAlstress("pnae2021", "08Х18Н10Т", 600, 100), 6);
        }

        [Fact]
        public void StressOutOfTheTableGivesZeroAndTheError()
        {
            Assert.Equal(0, db.getAlstress("rd", "20", 500, 100));
            // stressError is static and is read right after each call, because the next lookup
            // overwrites it.
            Assert.Equal("temp out of range", MatbaseDBuser.stressError);
            Assert.Equal(0, db.getAlstress("rd", "20", 10, 100));
            Assert.Equal("temp out of range", MatbaseDBuser.stressError);
            // A life of 500 is outside the life columns even though 400 is inside the temperature
            // table.
            Assert.Equal(0, db.getAlstress("rd", "20", 400, 500));
            Assert.Equal("lifetime out of range", MatbaseDBuser.stressError);
        }

        [Fact]
        public void MaterialsAreAddedAndDeletedOnACopy()
        {
            // The GUID in "N" form gives each run its own file in the temp folder.
            copy = Path.Combine(Path.GetTempPath(), "matbase_test_" + Guid.NewGuid().ToString("N") + ".tcm");
            File.Copy(shipped, copy);
            db.setBasePAth(copy);
            // The private copypath field is set to the same copy as the base path.
            typeof(MatbaseDBuser).GetField("copypath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(db, copy);

            // RD: a name that needs quoting as a table name, lives below 1000 h, a negative temperature
            string rdmat = "Ст 3-сп";
            DataTable rd = new DataTable();
            // All columns hold strings. After Temp, the column names are lives in ru-RU notation.
            foreach (string col in new[] { "Temp", "0,1", "1", "10" }) rd.Columns.Add(col, typeof(string));
            rd.Rows.Add("-15", "150", "140", "130");
            rd.Rows.Add("100", "120", "110", "100");
            db.addNewstress(new Queue<string>(new[] { rdmat, "RD", rdmat, "-1", "-1", "CS", "$" + rdmat }), rd, Norms.rd);
            // Each temperature row is first interpolated over life between 0.1 and 1 at 0.5. The
            // temperature 42.5 is 57.5 of the 115-degree span from −15 to 100, which is the
            // midpoint.
            double expected = Life(150, 140, 0.1, 1, 0.5) + (Life(120, 110, 0.1, 1, 0.5) - Life(150, 140, 0.1, 1, 0.5)) * 57.5 / 115;
            Assert.Equal(expected, db.getAlstress("rd", rdmat, 42.5, 0.5), 6);
            // The row at index 1 comes back as entered, with the negative temperature kept as
            // text.
            Assert.Equal(new[] { "-15", "150", "140", "130" }, db.getStressTableForMat("RD", rdmat).ElementAt(1));

            // PNAE through the add-material dialog with its starting table (lives from 0.01 thousand h)
            FormAddMaterial form = new FormAddMaterial(Norms.pnae);
            ((TextBox)typeof(FormAddMaterial).GetField("mattb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "Х1";
            // The OK handler is invoked directly, so the name typed above goes into the tables
            // that getMatnametable and getStresstable return.
            typeof(FormAddMaterial).GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            db.addNewstress(form.getMatnametable(), form.getStresstable(), Norms.pnae);
            form.Dispose();
            // Two temperature rows are each interpolated over life at 0.05 and then averaged.
            double dur = (Life(228, 220.5, 0.03, 0.1, 0.05) + Life(191.2, 169.5, 0.03, 0.1, 0.05)) / 2;
            // The PNAE stress is the lesser of 206/1.5 and the interpolated strength divided by
            // 1.5.
            Assert.Equal(Math.Min(206 / 1.5, dur / 1.5), db.getAlstress("pnae", "Х1", 175, 0.05), 6);
            Assert.True(db.MatIsInBase("Х1", "pnae"));
            Assert.False(db.MatIsInBase("Х2", "pnae"));

            db.deleteMat("PNAE", "Х1");
            db.deleteMat("RD", rdmat);
            // steel 20 shares the years table rd20years with 09G2S, which must survive its deletion
            db.deleteMat("RD", "20");
            // Deleting under RD leaves the PNAE list unchanged: 20 is still listed for PNAE.
            Assert.False(db.MatIsInBase("Х1", "pnae"));
            Assert.Equal(new[] { "08Х18Н10Т", "09Г2С", "20" }, db.getMaterialsForCurrentNorm(Norms.pnae).OrderBy(m => m).ToArray());
            Assert.Equal(new[] { "09Г2С", "12Х18Н10Т" }, db.getMaterialsForCurrentNorm(Norms.rd).OrderBy(m => m).ToArray());
            // A lookup for 09Г2С still succeeds after 20 is deleted, so the shared years table was
            // kept.
            Assert.Equal(170, db.getAlstress("rd", "09Г2С", 20, 100), 6);

            // deleting by the material's name alone drops its stress and years tables
            db.addNewstress(new Queue<string>(new[] { "st5", "RD", "st5", "-1", "-1", "CS", "$st5" }), rd, Norms.rd);
            // Afterwards the base itself is queried. count(*) comes back as a long, hence 0L, and
            // zero means no table whose name starts with st5 is left.
            Assert.True(db.DeleteMatFromBase("st5"));
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + copy))
            {
                connection.Open();
                Assert.Equal(0L, new System.Data.SQLite.SQLiteCommand("select count(*) from sqlite_master where name like 'st5%'", connection).ExecuteScalar());
            }
        }

        [Fact]
        public void AddMaterialDialog_DeletedColumnLeavesTheGrid()
        {
            using (var form = new FormAddMaterial(Norms.rd))
            {
                form.Show();
                var grid = (DataGridView)typeof(FormAddMaterial).GetField("dataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Rows[0].Cells["200"] selects the cell by column name, so the current cell is in
                // column 200.
                grid.CurrentCell = grid.Rows[0].Cells["200"];
                ((Button)typeof(FormAddMaterial).GetField("delcolbutton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                grid.Refresh();
                // The start table therefore had columns Temp, 10, 100, 200 and 300, and only 200
                // is removed.
                Assert.Equal(new[] { "Temp", "10", "100", "300" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            }
        }

        [Fact]
        public void AddMaterialDialog_ColumnsAddedInOrder_ToggleKeepsTheStrengths()
        {
            const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var form = new FormAddMaterial(Norms.rd))
            {
                form.Show();
                ((TextBox)typeof(FormAddMaterial).GetField("textBoxYear", NP).GetValue(form)).Text = "5";
                ((Button)typeof(FormAddMaterial).GetField("addcolbutton", NP).GetValue(form)).PerformClick();
                // The new life 5 goes in before 10 in numeric order instead of being appended at
                // the end.
                Assert.Equal(new[] { "Temp", "5", "10", "100", "200", "300" }, form.getStresstable().Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            }
            using (var form = new FormAddMaterial(Norms.pnae))
            {
                form.Show();
                var toggle = (Button)typeof(FormAddMaterial).GetField("addyearsbutton", NP).GetValue(form);
                toggle.PerformClick();
                Assert.Equal(new[] { "Temp", "Ultimate", "Yeld" }, form.getStresstable().Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                toggle.PerformClick();
                // The second toggle brings back all 13 columns. The first row still holds the
                // values entered at the start.
                Assert.Equal(13, form.getStresstable().Columns.Count);
                Assert.Equal(new[] { "20", "510", "226" }, form.getStresstable().Rows[0].ItemArray.Take(3).Select(v => v.ToString()));
            }
        }

        [Fact]
        public void AddMaterialDialog_RowMarkedByItsHeaderIsDeleted()
        {
            using (var form = new FormAddMaterial(Norms.rd))
            {
                form.Show();
                var grid = (DataGridView)typeof(FormAddMaterial).GetField("dataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // a click on the header of the last row (150 °C), as the mouse gives it
                Rectangle row = grid.GetRowDisplayRectangle(2, true);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + row.Height / 2, 0) });
                ((Button)typeof(FormAddMaterial).GetField("delrobutton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                // The start rows were 50, 100 and 150, and the 150 row is gone.
                Assert.Equal(new[] { "50", "100" }, form.getStresstable().Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                // the row above it is marked in its place
                Assert.Equal(Color.LightBlue, grid.CurrentRow.DefaultCellStyle.BackColor);
                Assert.Equal(1, grid.CurrentRow.Index);
            }
        }
    }
}
