/*
 * Builds the main window in code as a two-column table of captions and inputs. Drukuj prints a
 * label of the chosen kind for the typed serial, and Podgląd previews it. The other buttons open
 * the KK, battery and kit screens as modal dialogs and hand them the chosen COM port, plus the
 * line number for KK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LabelPrinting
{
    /// <summary>
    /// The main window: a label for a serial or tag, and the KK, battery and kit-assembly screens.
    /// </summary>
    public class OknoGlowne : Form
    {
        private TextBox tbSN = new TextBox { Width = 200 };
        private ComboBox cbRodzaj = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        /// <summary>
        /// The COM port runs from 1 to 99, while the line number keeps the default minimum of 0.
        /// </summary>
        private NumericUpDown nudCom = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 1, Width = 200 };
        private NumericUpDown nudLinia = new NumericUpDown { Maximum = 99, Width = 200 };

        public OknoGlowne()
        {
            Text = "Wydruk metek";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 250);
            // The list holds the PrintKind values themselves, so Metka can cast SelectedItem back.
            // Selecting index 0 means an item is already chosen before the first click.
            foreach (Printer.PrintKind k in Enum.GetValues(typeof(Printer.PrintKind))) cbRodzaj.Items.Add(k);
            cbRodzaj.SelectedIndex = 0;

            TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            Dodaj(t, "SN / tag:", tbSN);
            Dodaj(t, "Metka:", cbRodzaj);
            Dodaj(t, "Port COM:", nudCom);
            Dodaj(t, "Nr linii:", nudLinia);
            Dodaj(t, Przycisk("Drukuj", (s, e) => Metka(true)), Przycisk("Podgląd", (s, e) => Metka(false)));
            Dodaj(t, Przycisk("KK", (s, e) => new Offline { com = (int)nudCom.Value, nrLinii = (int)nudLinia.Value }.ShowDialog(this)),
                Przycisk("Akumulator", (s, e) => new Akumulator { ComPort = (int)nudCom.Value }.ShowDialog(this)));
            // The empty label fills the second cell so that the row stays a pair.
            Dodaj(t, Przycisk("Podzespoły", (s, e) => new Galnovan { PrinterPort = (int)nudCom.Value }.ShowDialog(this)), new Label());
            Controls.Add(t);
        }

        private void Metka(bool drukarka)
        {
            new Printer().DrukujMetke((Printer.PrintKind)cbRodzaj.SelectedItem, tbSN.Text.Trim(), drukarka, (int)nudCom.Value, (int)nudLinia.Value);
        }

        /// <summary>
        /// Each call adds one table row, because with two columns the panel places controls left to
        /// right and wraps. lewy is either a control or a caption string, and anything else fails
        /// the string cast.
        /// </summary>
        private static void Dodaj(TableLayoutPanel t, object lewy, Control prawy)
        {
            t.Controls.Add(lewy as Control ?? new Label { Text = (string)lewy, AutoSize = true, Anchor = AnchorStyles.Left });
            t.Controls.Add(prawy);
        }

        private static Button Przycisk(string tekst, EventHandler klik)
        {
            Button b = new Button { Text = tekst, Width = 120 };
            b.Click += klik;
            return b;
        }
    }
}
