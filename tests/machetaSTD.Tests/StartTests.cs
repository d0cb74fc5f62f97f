using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using machetaSTD.elemente;
using Xunit;

namespace machetaSTD.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormOpensWithTheSettingsLoaded()
        {
            using (Fereastra fereastra = new Fereastra())
            {
                Assert.Contains(globalVar.versNumber, fereastra.forma.Text);
                Assert.Equal(globalVar.copyrightText, fereastra.control<Label>("labelCopyright").Text);
                Assert.Equal("B0000117H.RO", globalVar.belnezoACERCode);
                Assert.Equal(24, fereastra.control<DataGridView>("dataGridViewSTD").Columns.Count);
                // 24 and 45 are the column counts the STD and NS tests fill by name.
                Assert.Equal(45, fereastra.control<DataGridView>("dataGridViewNS").Columns.Count);
            }
        }

        [Fact]
        public void DatePickedInTheEditorGoesBackIntoTheCell()
        {
            using (Form forma = new Form())
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
                grid.Columns.Add(new DataGridViewColumn(new CalendarCell()) { Name = "data" });
                forma.Controls.Add(grid);
                forma.Show();
                grid.Rows.Add();
                grid.Rows[0].Cells[0].Value = new DateTime(2024, 2, 29);

                // BeginEdit needs a current cell. The editor is then created and loaded from the
                // cell's value.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.True(grid.BeginEdit(true));
                CalendarEditingControl editor = Assert.IsType<CalendarEditingControl>(grid.EditingControl);
                // Only the date part is compared, so any time of day the editor adds does not
                // matter.
                Assert.Equal(new DateTime(2024, 2, 29), editor.Value.Date);
                editor.Value = new DateTime(2025, 3, 15);
                Assert.True(grid.EndEdit());

                // The value set in the editor is written back to the cell by EndEdit.
                Assert.Equal(new DateTime(2025, 3, 15), ((DateTime)grid.Rows[0].Cells[0].Value).Date);

                // An emptied date is edited from today's date.
                grid.Rows[0].Cells[0].Value = null;
                Assert.True(grid.BeginEdit(true));
                Assert.Equal(DateTime.Today, ((CalendarEditingControl)grid.EditingControl).Value.Date);
            }
        }

        [Fact]
        public void DateTimeCellStartsAtNowInARomanianCultureAndAnEmptiedOneIsEditedFromNow()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // The thread culture is set to ro-RO, and the finally block restores it so later tests
            // on the same thread keep their original culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ro-RO");
            try
            {
                using (Form forma = new Form())
                {
                    DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
                    grid.Columns.Add(new DataGridViewColumn(new CalendarCellDataTranzactie()) { Name = "dataOra" });
                    forma.Controls.Add(grid);
                    forma.Show();
                    grid.Rows.Add();
                    // A new row gets the current date and time as its default value, so only the
                    // date part is compared with today.
                    Assert.Equal(DateTime.Today, Assert.IsType<DateTime>(grid.Rows[0].Cells[0].Value).Date);

                    grid.Rows[0].Cells[0].Value = null;
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Assert.True(grid.BeginEdit(true));
                    Assert.Equal(DateTime.Today, Assert.IsType<CalendarEditingControlDataTranzactie>(grid.EditingControl).Value.Date);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }
    }
}
