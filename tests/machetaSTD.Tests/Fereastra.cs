/*
 * Test helper that opens the main form in a fresh temporary working folder, finds its controls by
 * name, fills grid rows and clicks buttons. The constructor makes that folder the current
 * directory before showing the form, so files the form writes to relative paths land inside it.
 * Dispose closes the form and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace machetaSTD.Tests
{
    /// <summary>
    /// Opens the main form as Program does, in a fresh working folder, and works its controls.
    /// </summary>
    public class Fereastra : IDisposable
    {
        public readonly machetaSTD forma = new machetaSTD();
        public readonly string folder = Path.Combine(Path.GetTempPath(), "machetaSTD-" + Guid.NewGuid().ToString("N"));

        public Fereastra()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            forma.Show();
            Application.DoEvents();
        }

        public T control<T>(string nume) where T : Control
        {
            // Also searches nested controls; Single throws when no control, or more than one, has
            // this name.
            return (T)forma.Controls.Find(nume, true).Single();
        }

        public string folderCSV
        {
            // Uses today's date at the moment of the call, so it points at the folder for saves
            // made the same day.
            get { return Path.Combine(folder, "csvFiles", DateTime.Now.ToString("yyyy-MM-dd")); }
        }

        /// <summary>
        /// Clicks a button and closes every window that it opens, modal message boxes included;
        /// returns their titles.
        /// </summary>
        public List<string> apasa(string buton)
        {
            List<string> titluri = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                // A forms timer also ticks inside the message loop of a modal dialog. Every 100 ms
                // it closes each open form other than the main one, which lets PerformClick
                // return. Titles are kept in the order the forms were closed.
                timer.Tick += (s, e) =>
                {
                    foreach (Form deschisa in Application.OpenForms.Cast<Form>().Where(f => f != forma).ToList())
                    {
                        titluri.Add(deschisa.Text);
                        deschisa.Close();
                    }
                };
                timer.Start();
                control<Button>(buton).PerformClick();
            }
            return titluri;
        }

        public DataGridViewRow randNou(string grid, Dictionary<string, object> valori)
        {
            DataGridView dataGrid = control<DataGridView>(grid);
            // Rows.Add() returns the index of the new row; a key that names no column makes the
            // cell lookup throw.
            DataGridViewRow rand = dataGrid.Rows[dataGrid.Rows.Add()];
            foreach (KeyValuePair<string, object> valoare in valori)
            {
                rand.Cells[valoare.Key].Value = valoare.Value;
            }
            return rand;
        }

        public void Dispose()
        {
            forma.Close();
            // Windows will not delete the current directory, so the process moves out of it first.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }
    }
}
