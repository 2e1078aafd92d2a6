/*
 * Asks for a worker number in a small fixed dialog and keeps the trimmed text in the static user,
 * which other screens read. Main opens the main window only when this dialog ends with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LabelPrinting
{
    /// <summary>
    /// Stand-in for sign-in: the worker types his number, which every screen writes as the
    /// worker's id. No password and no server.
    /// </summary>
    public class Logowanie : Form
    {
        /// <summary>
        /// Stays null until a non-blank number is accepted. Tests assign it directly instead of
        /// showing the dialog.
        /// </summary>
        public static string user;

        private TextBox tbNumer = new TextBox { Location = new Point(12, 32), Width = 200 };

        public Logowanie()
        {
            Text = "Logowanie";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(224, 96);
            Button btZaloguj = new Button { Text = "Zaloguj", Location = new Point(137, 62) };
            btZaloguj.Click += btZaloguj_Click;
            AcceptButton = btZaloguj;
            Controls.Add(new Label { Text = "Numer pracownika:", Location = new Point(12, 12), AutoSize = true });
            Controls.Add(tbNumer);
            Controls.Add(btZaloguj);
        }

        private void btZaloguj_Click(object sender, EventArgs e)
        {
            // Blank or spaces-only input shows a message, keeps the dialog open and leaves user as
            // it was.
            if (tbNumer.Text.Trim() == "")
            {
                MessageBox.Show("Wpisz numer pracownika!");
                return;
            }
            user = tbNumer.Text.Trim();
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }
}
