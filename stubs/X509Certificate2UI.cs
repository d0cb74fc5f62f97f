// Stand-in for the Windows certificate picker of System.Security (X509Certificate2UI), which Mono
// does not implement. It is compiled into the program only when not building on Windows, and
// holds only what authHttpsForm.selectCert calls.
using System.Drawing;
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    public enum X509SelectionFlag
    {
        SingleSelection,
        MultiSelection
    }

    public static class X509Certificate2UI
    {
        /// <summary>
        /// Shows a modal window listing the certificates (subject and issuer) with OK and Cancel.
        /// Returns a collection holding the one chosen, empty on Cancel or when none is chosen.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            X509Certificate2Collection selectie = new X509Certificate2Collection();
            using (Form fereastra = new Form())
            {
                ListView lista = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(12, 30), Size = new Size(460, 180) };
                lista.Columns.Add("Subject", 230);
                lista.Columns.Add("Issuer", 225);
                foreach (X509Certificate2 certificat in certificates)
                {
                    lista.Items.Add(new ListViewItem(new[] { certificat.Subject, certificat.Issuer }) { Tag = certificat });
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(316, 220) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(397, 220) };
                fereastra.Text = title;
                fereastra.ClientSize = new Size(484, 255);
                fereastra.StartPosition = FormStartPosition.CenterScreen;
                fereastra.Controls.AddRange(new Control[] { new Label { Text = message, Location = new Point(12, 8), AutoSize = true }, lista, ok, cancel });
                fereastra.AcceptButton = ok;
                fereastra.CancelButton = cancel;

                if (fereastra.ShowDialog() == DialogResult.OK && lista.SelectedItems.Count > 0)
                {
                    selectie.Add((X509Certificate2)lista.SelectedItems[0].Tag);
                }
            }
            return selectie;
        }
    }
}
