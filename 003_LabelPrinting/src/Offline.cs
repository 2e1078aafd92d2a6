/*
 * Looks up a product by the serial typed in tbSN, shows its component rows in the grid with
 * validation notes, saves edited component serials and the product remark, records production
 * dates and prints labels or cards. Enter in tbSN, Duplikat, Wyłącz and Zapisz call Filuj, which
 * refills the shared DataTable dt and runs Waliduj; the walidacja flag keeps Waliduj's own cell
 * writes from marking rows as edited. Editing goes in order: Włącz enables Edytuj, Edytuj unlocks
 * the sn column and enables Zapisz, and Zapisz saves the remark and reloads. Drukuj checks input,
 * records the production date through ZapiszDateProd unless printing a duplicate, then picks a
 * print path from the product name. The printer index and margins are kept in drukarka.txt between
 * Load and FormClosing.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text.RegularExpressions;

namespace LabelPrinting
{
    public partial class Offline : Form
    {
        /// <summary>
        /// Opened in the constructor with the "produkcja" connection and closed in FormClosing;
        /// every query of the form goes through it.
        /// </summary>
        Database db = new Database();
        /// <summary>
        /// Not assigned in this form; passed with com to Printer.DrukujMetke on the online print
        /// path.
        /// </summary>
        public int nrLinii;
        public int com;
        /// <summary>
        /// Last result of Filuj and the grid's DataSource; ZapiszPozycje and duplicate logging read
        /// id_nag from its first row.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// True only while Waliduj runs, so dg_CellValueChanged ignores the notes it writes.
        /// </summary>
        private bool walidacja;
        /// <summary>
        /// Five characters of the previously handled 12-character serial; null until the first one,
        /// so the first serial never warns.
        /// </summary>
        private string ostatniKod;

        public Offline()
        {
            InitializeComponent();
            db.OpenDB(Database.GetConnectionStr("produkcja"));
        }

        private void btZanknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // Fields are cleared only after a successful print, so on failure the user can correct
            // and retry.
            if (Drukuj(false))
            {
                tbSN.Text = tbNazwa.Text = tbDataProdukcji.Text = tbNrZlecenia.Text = "";
                dg.DataSource = null;
                tbSN.Focus();
            }
        }

        private void btDuplikat_Click(object sender, EventArgs e)
        {
            // A serial typed without Enter is loaded first, as Enter loads it, so dt holds the
            // product that is printed.
            Filuj();
            // Drukuj(true) skips ZapiszDateProd. The row check matters because Filuj uses an inner
            // join, so a product without components gives an empty dt and no log entry.
            if (Drukuj(true) && dt.Rows.Count > 0)
            {
                // The duplicate is logged only after the print succeeded.
                db.SQLCmd("INSERT INTO kk_duplikaty (id_kk_wyroby, data, id_pracownika,timestamp) VALUES(" +
                    $"{dt.Rows[0]["id_nag"]}, '{DateTime.Today.ToShortDateString()}', '{Escape(Logowanie.user)}', now())");

                tbSN.Text = tbNazwa.Text = tbDataProdukcji.Text = tbNrZlecenia.Text = "";
                dg.DataSource = null;
                tbSN.Focus();
            }
        }

        private void btWlacz_Click(object sender, EventArgs e)
        {
            // Both buttons disabled means edit mode is off; otherwise this press turns it off.
            if (btEdytuj.Enabled == false & btZapisz.Enabled == false)
            {
                // Zero rows when nothing is loaded or the grid was cleared after printing.
                if (dg.Rows.Count == 0)
                {
                    MessageBox.Show("Brak danych do edycji");
                    return;
                }
                btEdytuj.Enabled = true;
                btWlacz.Text = "Wyłącz [ALT+J]";
            }
            else
            {
                // Locks the sn column and remark again, then reloads so the grid and remark show
                // what the database holds.
                btEdytuj.Enabled = btZapisz.Enabled = false;
                btWlacz.Text = "Włącz [ALT+J]";
                dg.Columns["sn"].ReadOnly = true;
                tbUwaga.ReadOnly = true;
                Filuj();
            }
        }

        private void btEdytuj_Click(object sender, EventArgs e)
        {
            dg.Columns["sn"].ReadOnly = false;
            // Starts editing the current cell with its contents selected.
            dg.BeginEdit(true);
            btZapisz.Enabled = true;
            btEdytuj.Enabled = false;
            tbUwaga.ReadOnly = false;

            // Rows flagged by Waliduj are selected; with MultiSelect off, the grid keeps one
            // selected row, so the last flagged row ends up selected.
            foreach (DataGridViewRow d in dg.Rows)
            {
                if (d.Cells["uwagi"].Value.ToString() != "")
                    d.Selected = true;
            }
        }

        private void btProdukuj_Click(object sender, EventArgs e)
        {
            // Records the production date without printing; true asks it to run the product-code
            // change warning as Drukuj does.
            if (ZapiszDateProd(true))
            {
                tbSN.Text = tbNazwa.Text = tbDataProdukcji.Text = "";
                dg.DataSource = null;
                tbSN.Focus();
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit first, so dg_CellEndEdit writes the serial before Filuj
            // reloads.
            dg.EndEdit();
            dg.Columns["sn"].ReadOnly = true;
            btZapisz.Enabled = false;
            btEdytuj.Enabled = true;
            tbUwaga.ReadOnly = true;
            // Saves the remark from tbUwaga, then the reload revalidates every row.
            ZapiszPozycje();
            Filuj();
        }

        private void tbSN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SelectAll lets the next scanned serial replace the current text.
                Filuj();
                tbSN.SelectAll();
            }
        }

        private void Offline_Load(object sender, EventArgs e)
        {
            // The saved index refers to a position in this list, so a change to the installed
            // printers can make it select a different printer.
            foreach (var pr in PrinterSettings.InstalledPrinters)
            {
                cbDrukarki.Items.Add(pr);
            }
            string[] ustawienia = new string[3];
            // A missing file, fewer than three lines, a non-numeric index or an index out of range
            // all land in the catch, which resets both margins to 0.
            try
            {
                ustawienia = File.ReadAllLines("drukarka.txt");
                cbDrukarki.SelectedIndex = Convert.ToInt32(ustawienia[0]);
                tbLewy.Text = ustawienia[1];
                tbGorny.Text = ustawienia[2];
            }
            catch
            {
                tbLewy.Text = "0";
                tbGorny.Text = "0";
            }
        }

        private void Offline_FormClosing(object sender, FormClosingEventArgs e)
        {
            db.CloseConnectionDB();
            //Zapisz dane drukarki
            string[] ustawienia = new string[3];
            // Written in the order Offline_Load reads them: printer index, left margin, top
            // margin. With no printer chosen, -1 is saved and restores an empty selection.
            ustawienia[0] = cbDrukarki.SelectedIndex.ToString();
            ustawienia[1] = tbLewy.Text;
            ustawienia[2] = tbGorny.Text;
            File.WriteAllLines("drukarka.txt", ustawienia);
        }

        private void Offline_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.P)
                btDrukuj_Click(null, null);
            if (e.Alt && e.KeyCode == Keys.J)
                btWlacz_Click(null, null);
            if (e.Alt && e.KeyCode == Keys.Y && btEdytuj.Enabled == true)
                btEdytuj_Click(null, null);
            if (e.Alt && e.KeyCode == Keys.I && btZapisz.Enabled == true)
                btZapisz_Click(null, null);
            if (e.Alt && e.KeyCode == Keys.W)
                btProdukuj_Click(null, null);
        }

        private void dg_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A bad row index or null value leaves the previous note in tbUwagi.
                tbUwagi.Text = dg["uwagi", e.RowIndex].Value.ToString();
            }
            catch { }
        }

        private void dg_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The casts need integer id columns; if a lookup or cast fails, nothing is
                // validated. EndEdit commits the cell before Waliduj reads it, and a nonzero id
                // rechecks only this row.
                int id_nag = (int)dg["id_nag", e.RowIndex].Value;
                int id = (int)dg["id", e.RowIndex].Value;
                dg.EndEdit();
                Waliduj(id_nag, id);
            }
            catch { }
        }

        private void dg_Leave(object sender, EventArgs e)
        {
        }

        private void dg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Waliduj writes the uwagi cells itself and sets this guard. Without it, validation
            // would mark every checked row with flaga = 1 as if the user had edited it.
            // Mono raises this event again for the flag itself, even when its value stays 1.
            if (walidacja || e.ColumnIndex == dg.Columns["flaga"].Index) return;
            try
            {
                // Marks the row as changed by the user.
                dg.Rows[e.RowIndex].Cells["flaga"].Value = 1;
            }
            catch { }
        }

        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the sn column is ever made editable, so this writes the edited serial at once
            // with the current user and time; id is numeric and used unquoted.
            DataGridViewCellCollection cells = dg.Rows[e.RowIndex].Cells;
            db.SQLCmd("UPDATE kk_podzespoly SET sn='" + Escape(cells["sn"].Value) + "', " +
                "timestamp=now(), id_pracownika='" + Escape(Logowanie.user) + "' " +
                "WHERE id=" + cells["id"].Value);
        }

        private void Filuj()
        {
            // uwagi starts empty for Waliduj to fill, flaga starts at 0, and data_prod keeps the
            // first 10 characters of the date text. The left join leaves nr_zlecenia null when the
            // product has no order.
            dt = db.GetDTFromDB("SELECT lp, kod, nazwa, kk_podzespoly.sn, wersja, kk_podzespoly.id_pracownika, " +
                "kk_podzespoly.linia, '' AS uwagi, kk_wyroby.nazwa_wyr, kk_podzespoly.id, SUBSTRING(data_prod::text, 1, 10) AS data_prod, " +
                "kk_wyroby.id AS id_nag, 0 AS flaga, nr_zlecenia, uwagi AS uwaga " +
                "FROM kk_podzespoly INNER JOIN kk_wyroby ON kk_wyroby.id=kk_podzespoly.id_kk_wyr " +
                "LEFT JOIN zlecenia ON kk_wyroby.id_zlec=zlecenia.id " +
                $"WHERE kk_wyroby.sn='{Escape(tbSN.Text)}' " +
                "ORDER BY kk_podzespoly.lp");
            // A serial with no rows clears the name and the order of the product shown before.
            try
            {
                tbNazwa.Text = dt.Rows[0]["nazwa_wyr"].ToString();
            }
            catch
            {
                tbNazwa.Text = "";
            }
            try
            {
                tbNrZlecenia.Text = dt.Rows[0]["nr_zlecenia"].ToString();
            }
            catch
            {
                tbNrZlecenia.Text = "";
            }
            dg.DataSource = dt;
            if (dt.Rows.Count > 0)
            {
                try
                {
                    tbDataProdukcji.Text = dt.Rows[0]["data_prod"].ToString();
                    tbUwaga.Text = dt.Rows[0]["uwaga"].ToString();

                    // The first pass checks every row, and tbUwagi ends with the last row's note;
                    // it is cleared and the first row is checked again so tbUwagi shows that row's
                    // note.
                    Waliduj((int)dt.Rows[0]["id_nag"], 0);
                    tbUwagi.Text = "";
                    Waliduj((int)dt.Rows[0]["id_nag"], (int)dt.Rows[0]["id"]);
                }
                catch { }
            }
        }

        private bool Drukuj(bool duplikat)
        {
            // Only 12-character serials without "TELNELIX" are checked. The 5 characters from index
            // 6 are compared with the previous print; for example, "ABCDEF12345X" gives "12345". A
            // change only warns and never stops the print.
            if (!tbSN.Text.Contains("TELNELIX") && tbSN.Text.Length == 12)
            {
                if (ostatniKod != null && tbSN.Text.Substring(6, 5) != ostatniKod)
                    MessageBox.Show("UWAGA: zmiana kodu wyrobu!");
                ostatniKod = tbSN.Text.Substring(6, 5);
            }
            int gora = 0, lewo = 0;
            // An empty serial has length 0, so the code check above is skipped before this rejects
            // it.
            if (tbSN.Text.Trim() == "")
            {
                MessageBox.Show("Wpisz SN!");
                return false;
            }
            if (cbDrukarki.SelectedIndex == -1)
            {
                MessageBox.Show("Wybierz drukarkę!");
                return false;
            }
            try
            {
                // Empty or non-numeric margins throw here and stop the print.
                gora = Convert.ToInt32(tbGorny.Text);
                lewo = Convert.ToInt32(tbLewy.Text);
            }
            catch
            {
                MessageBox.Show("Wpisz prawidłowe marginesy!");
                return false;
            }
            try
            {
                // For a normal print, a No to the reproduce question in ZapiszDateProd returns
                // false without printing.
                if (duplikat || ZapiszDateProd(false))
                {
                    string nazwa = tbNazwa.Text.ToLower();
                    // Keeps only a–z, so "On-Line Ready" becomes "onlineready" and goes to the
                    // card path, while "Online" alone goes to Printer.DrukujMetke.
                    nazwa = Regex.Replace(nazwa, "[^a-z]", "");
                    if (nazwa.Contains("online") && !nazwa.Contains("onlineready"))
                    {
                        new Printer().DrukujMetke(duplikat ? Printer.PrintKind.Duplikat : Printer.PrintKind.KK, tbSN.Text.Trim(), true, com, nrLinii, null, true, null);
                    }
                    else
                    {
                        new wydrukKart.kartyKonfig().DrukujKarte(tbSN.Text.Trim(), 0, Program.test, cbDrukarki.Text, gora, lewo, false);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Any print failure returns false, so callers keep the fields filled.
                MessageBox.Show(exc.Message);
                return false;
            }
            return true;
        }

        private bool ZapiszDateProd(bool sprawdzaj)
        {
            if (sprawdzaj)
            {
                if (!tbSN.Text.Contains("TELNELIX") && tbSN.Text.Length == 12)
                {
                    if (ostatniKod != null && tbSN.Text.Substring(6, 5) != ostatniKod)
                        MessageBox.Show("UWAGA: zmiana kodu wyrobu!");
                    ostatniKod = tbSN.Text.Substring(6, 5);
                }
            }
            // Only an empty serial stops here; whitespace is not trimmed.
            if (string.IsNullOrEmpty(tbSN.Text)) return false;
            // A null or empty result is treated as not yet produced, and the update below runs.
            object data = db.GetValueSQL($"SELECT data_prod FROM kk_wyroby WHERE sn='{Escape(tbSN.Text)}'");
            if (data == null || data.ToString() == "")
            {
                db.SQLCmd($"UPDATE kk_wyroby SET data_prod='{DateTime.Today.ToShortDateString()}', " +
                    $"timestamp=now(), id_pracownika='{Escape(Logowanie.user)}' WHERE sn='{Escape(tbSN.Text)}'");
                return true;
            }
            else
            {
                // Shows the first 10 characters of the stored date; a shorter value makes
                // Substring throw. Yes overwrites the date with today, exactly as the
                // first-production update does.
                if (MessageBox.Show($"Czy wyprodukować ponownie urządzenie?\nWyprodukowano: {data.ToString().Substring(0, 10)}", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    db.SQLCmd($"UPDATE kk_wyroby SET data_prod='{DateTime.Today.ToShortDateString()}', " +
                        $"timestamp=now(), id_pracownika='{Escape(Logowanie.user)}' WHERE sn='{Escape(tbSN.Text)}'");
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private void ZapiszPozycje()
        {
            try
            {
                // If dt is null or empty, the exception is swallowed and the remark is not saved.
                db.SQLCmd($"UPDATE kk_wyroby SET uwagi='{Escape(tbUwaga.Text)}' WHERE id={dt.Rows[0]["id_nag"]}");
            }
            catch { }
        }

        private void Waliduj(int id, int idPoz)
        {
            walidacja = true;
            // t_mask is the SQL LIKE result; with no mask it is NULL, whose text is "" rather than
            // "False", so no mask note is written.
            string cmd = "SELECT p.id, p.id_kk_wyr, p.matnr, p.kod, p.nazwa, p.sn, p.wersja, " +
                "p.lp, p.id_kpl_pod, kp.druk_kk, p.id_pracownika, date_trunc('second', p.timestamp) AS data_akt, " +
                "po.bl_dup, kp.maska, kp.format, p.sn LIKE kp.maska as t_mask, NULL AS uwagi " +
                "FROM kk_podzespoly p " +
                "LEFT JOIN kpl_podzespoly kp ON (p.id_kpl_pod=kp.id) " +
                "LEFT JOIN podzespoly po on (p.kod = po.kod) " +
                $"WHERE p.id_kk_wyr={id}";
            DataTable t = db.GetDTFromDB(cmd);
            // idPoz 0 checks every grid row; a positive idPoz checks only the matching row and
            // then stops.
            foreach (DataGridViewRow n in dg.Rows)
            {
                DataGridViewCellCollection cells = n.Cells;
                if (idPoz > 0)
                    if ((int)cells["id"].Value != idPoz) continue;
                // Throws if the grid row's id is missing from t; Filuj and dg_CellLeave catch
                // that.
                DataRow r = t.Select($"id={cells["id"].Value}")[0];
                // Resets the note and colour so notes from an earlier pass do not pile up.
                cells["uwagi"].Value = ""; n.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                if (cells["sn"].Value.ToString().Trim() == "")
                {
                    cells["uwagi"].Value = tbUwagi.Text = DopiszUwage(cells["uwagi"], "Pusty SN");
                    n.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
                // Compares against the stored rows of the same product; two components both stored
                // with an empty sn get "Pusty SN, Powtórzony".
                if (t.Select($"sn='{Escape(cells["sn"].Value)}' AND id<>{cells["id"].Value}").Count() > 0)
                {
                    cells["uwagi"].Value = tbUwagi.Text = DopiszUwage(cells["uwagi"], "Powtórzony");
                    n.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
                if (r["t_mask"].ToString() == "False")
                {
                    // The mask is shown with '_', LIKE's one-character wildcard, written as '*'.
                    cells["uwagi"].Value = tbUwagi.Text = DopiszUwage(cells["uwagi"], "Zła maska: " + r["maska"].ToString().Replace('_', '*'));
                    n.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;

                }

                // Only serials of 12 or 13 characters are checked against other products.
                if (cells["sn"].Value.ToString() != "" && cells["sn"].Value.ToString() != "00:00:00:00:00:00" &&
                    (cells["sn"].Value.ToString().Length == 12 || cells["sn"].Value.ToString().Length == 13))
                {


                    cmd = "SELECT w.sn, p.lp FROM kk_podzespoly p , kk_wyroby w " +
                        $"WHERE p.id_kk_wyr = w.id AND p.sn='{Escape(cells["sn"].Value)}' AND NOT p.kod BETWEEN 300001 AND 399999 AND NOT p.kod BETWEEN 100300 AND 100302 AND " +
                        $"not p.id_kk_wyr={r["id_kk_wyr"]}";
                    DataTable tDup = db.GetDTFromDB(cmd);
                    if (tDup.Rows.Count > 0)
                    {
                        // tbUwagi gets the same text as the cell, so appending to tbUwagi and
                        // copying back yields, for one match, "Duplikat: sn=A1, lp=3,".
                        cells["uwagi"].Value = tbUwagi.Text = DopiszUwage(cells["uwagi"], "Duplikat: ");
                        n.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        foreach (DataRow dr in tDup.Rows)
                            cells["uwagi"].Value = tbUwagi.Text += $"sn={dr["sn"]}, lp={dr["lp"]},";

                    }

                }
                if (idPoz > 0)
                    break;
            }
            walidacja = false;
        }

        private string DopiszUwage(DataGridViewCell cell, string value)
        {
            // Joins notes with ", ": "Pusty SN" then "Powtórzony" gives "Pusty SN, Powtórzony".
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return value;
            }
            else
            {
                return cell.Value.ToString() + ", " + value;
            }
        }

        private static string Escape(object value)
        {
            // Doubles single quotes so the text can sit inside a quoted SQL or DataTable.Select
            // literal; null gives "".
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
