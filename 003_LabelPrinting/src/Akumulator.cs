/*
 * Runs the battery-pack labelling screen. The operator enters an order number and a material
 * index, then scans a battery serial and, when the index's configuration asks for it, a charger
 * serial. Each completed scan runs Drukuj, which checks the battery and index again, takes the
 * next serial prefix for the product code, builds a 13-digit number with an EAN-style check digit
 * and sends a label to the printer on ComPort. Only when Drukuj returns true does ZapiszDB write
 * the assembly data onto the battery row found earlier. Two connections opened on Load and closed
 * on FormClosing serve all handlers, and the fields id and snZespolu carry state from the lookup
 * and print steps into the save step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;

namespace LabelPrinting
{
    public partial class Akumulator : Form
    {
        /// <summary>
        /// Port number passed to Printer.SendCommand for every label; this class never assigns it,
        /// so it has to be set before a scan can print.
        /// </summary>
        public int ComPort;

        /// <summary>
        /// db1 serves konfig_aku, sn_start_prefiks, palety_sn and palety; db2 is used only to look
        /// up wyroby. Both are opened in Akumulator_Load.
        /// </summary>
        private Database db1 = new Database();
        private Database db2 = new Database();
        /// <summary>
        /// ladowarka is set from konfig_aku when an index is accepted and decides whether a charger
        /// scan is needed. snZespolu is written by Drukuj and id by CzyJestAku; ZapiszDB reads both
        /// and resets id to 0 after saving.
        /// </summary>
        private bool ladowarka = false;
        private string snZespolu = "";
        private int id = 0;

        public Akumulator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien.
        /// </summary>
        private static string Escape(string value)
        {
            return value.Replace("'", "''");
        }

        private void tbZlecenie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && tbZlecenie.Text.Trim() != "")
            {
                tbIndeks.Focus();
            }
        }

        /// <summary>
        /// The index is checked against wyroby and its product code is shown even while the order
        /// number is still empty. A missing konfig_aku row closes the whole form.
        /// </summary>
        private void tbIndeks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && tbIndeks.Text.Trim() != "")
            {
                DataRow dr = CzyJestIndeks();
                if (dr == null) return;

                tbKod.Text = dr["kod_wyr"].ToString();  //pokaż kod po sczytaniu indeksu

                if (tbZlecenie.Text.Trim() == "")
                {
                    MessageBox.Show("Wpisz numer zlecenia!");
                    tbZlecenie.Focus();
                }
                else
                {
                    object _ladowarka = db1.GetValueSQL(string.Format("SELECT ladowarka FROM konfig_aku WHERE indeks='{0}'", Escape(tbIndeks.Text.Trim())));
                    if (_ladowarka == null)
                    {
                        MessageBox.Show("Brak definicji zespołu akumulatora!\n\nZdefiniuj go w Intranecie/SharePoint - Produkcja/Akumulatory/Konfig");
                        Close();
                    }
                    else
                    {
                        ladowarka = Convert.ToBoolean(_ladowarka);
                        if (ladowarka) tbLadSN.Visible = lbLad.Visible = true; else tbLadSN.Visible = lbLad.Visible = false;

                        tbAkuSN.Focus();
                    }
                }
            }
        }

        private void tbAkuSN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && tbAkuSN.Text.Trim() != "")
            {
                // CzyJestAku also stores the matching row id; Drukuj repeats the lookup before
                // printing.
                if (!CzyJestAku()) return;
                if (tbZlecenie.Text.Trim() == "")
                {
                    MessageBox.Show("Wpisz numer zlecenia!");
                    tbZlecenie.Focus();
                }
                else if (tbIndeks.Text.Trim() == "")
                {
                    MessageBox.Show("Wpisz nr materiału!");
                    tbIndeks.Focus();
                }
                else if (ladowarka) // jesli ladowarka jest nieużywana przejdź do zapisu, jeśli używana zeskanój ją
                {
                    tbLadSN.Focus(); //sczytaj ladowarkę
                }
                else
                {
                    // Without a charger the label is printed and saved here, and the battery field
                    // is cleared for the next scan whether or not printing succeeded.
                    if (Drukuj()) ZapiszDB();
                    tbAkuSN.Text = "";
                }
            }
        }

        private void tbLadSN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && tbLadSN.Text.Trim() != "")
            {
                if (tbZlecenie.Text.Trim() == "")
                {
                    MessageBox.Show("Wpisz numer zlecenia!");
                    tbZlecenie.Focus();
                }
                else if (tbIndeks.Text.Trim() == "")
                {
                    MessageBox.Show("Wpisz nr materiału!");
                    tbIndeks.Focus();
                }
                else if (tbAkuSN.Text.Trim() == "")
                {
                    MessageBox.Show("Wpisz nr SN akumulatora");
                    tbAkuSN.Focus();
                }
                else if (!Regex.IsMatch(tbLadSN.Text.Trim(),@"^[0-9]{3}-[0-9]{7}-[0-9a-zA-Z]{10}-[0-9]{3}"))
                {
                    MessageBox.Show("Niepoprawny numer ładowarki!");
                }
                else
                {
                    if (Drukuj()) ZapiszDB();
                    tbAkuSN.Focus();
                    tbAkuSN.Text = tbLadSN.Text = "";

                }
            }
        }

        /// <summary>
        /// A missing or unreadable aku_konfig.txt, or a first line that is not a boolean, is
        /// ignored and the checkbox keeps its unchecked default.
        /// </summary>
        private void Akumulator_Load(object sender, EventArgs e)
        {
            try
            {
                string[] aku_konfig = File.ReadAllLines("aku_konfig.txt");
                cb600dpi.Checked = Convert.ToBoolean(aku_konfig[0]);
            }
            catch { }
            db1.OpenDB(Database.GetConnectionStr("produkcja"));
            db2.OpenDB(Database.GetConnectionStr("serwis_nowy"));
        }

        private void Akumulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            db1.CloseConnectionDB();
            db2.CloseConnectionDB();
            // Stores the 600dpi choice as a single line, True or False, for the next Load.
            string[] aku_konfig = { cb600dpi.Checked.ToString() };
            File.WriteAllLines("aku_konfig.txt", aku_konfig);
        }

        /// <summary>
        /// False when nothing was printed: the battery record is then left as it is.
        /// </summary>
        private bool Drukuj()
        {
            if (!CzyJestAku()) return false;

            DataRow wyr = CzyJestIndeks();
            if (wyr == null) return false;

            string sn = "";
            DataTable konfig = db1.GetDTFromDB(string.Format("SELECT * FROM konfig_aku WHERE indeks='{0}'", Escape(tbIndeks.Text)));
            if (konfig == null || konfig.Rows.Count == 0)
            {
                MessageBox.Show("Brak definicji zespołu akumulatora!\n\nZdefiniuj go w Intranecie/SharePoint - Produkcja/Akumulatory/Konfig");
                return false;
            }
            DataRow r = konfig.Rows[0];

            // Holds the last serial prefix already used for this product code.
            int lastPrefix = 0;

            try
            {
                // The catch path seeds the counter. It runs when wystartowal is false, and also
                // when the read throws, e.g. when there is no sn_start_prefiks row or a column
                // holds no integer.
                if (!(bool)r["wystartowal"]) throw new Exception();
                // A failed read is no reason to start the numbers again: nothing is printed.
                DataTable prefiksy = db1.GetDTFromDB(string.Format("SELECT * FROM sn_start_prefiks WHERE kod_wyrobu = {0}", wyr["kod_wyr"]));
                if (prefiksy == null)
                {
                    MessageBox.Show("Błąd odczytu ostatniego SN: " + Database.errMsg);
                    return false;
                }
                DataRow temp = prefiksy.Rows[0];
                lastPrefix = (int)temp["ostatni_prefiks"];
            }
            catch
            {
                try
                {
                    // The counter is stored as start_sn minus one, so the increment below makes
                    // the first printed prefix equal start_sn; e.g. start_sn 100 stores 99 and
                    // prints 100. Any earlier row is deleted first, and wystartowal is set so
                    // later prints read the stored value.
                    lastPrefix = (int)r["start_sn"];
                    lastPrefix--;
                    db1.SQLCmd(string.Format("DELETE FROM sn_start_prefiks WHERE kod_wyrobu={0}", wyr["kod_wyr"]));
                    db1.GetValueSQL(string.Format("INSERT INTO sn_start_prefiks (kod_wyrobu, ostatni_prefiks) VALUES({0}, {1})", wyr["kod_wyr"], lastPrefix));
                    db1.SQLCmd(string.Format("UPDATE konfig_aku SET wystartowal='true' WHERE indeks='{0}'", Escape(tbIndeks.Text)));
                }catch
                {
                    MessageBox.Show("Zdefiniuj startowy SN w Intranecie/SharePoint - Produkcja/Akumulatory/Konfig");
                    return false;
                }
            }


            // E.g. last prefix 0 and kod_wyr 42 give 0000001 plus 00042, i.e. 000000100042; the
            // check digit 9 makes it 0000001000429.
            lastPrefix++;
            sn = lastPrefix.ToString().PadLeft(7, '0') + wyr["kod_wyr"].ToString().PadLeft(5, '0');

            int controlDigit = GetControlDigitEAN(sn);
            sn += controlDigit.ToString();

            // Moves the stored counter up to the prefix just used, so the next print continues
            // from it.
            db1.SQLCmd(string.Format("UPDATE sn_start_prefiks SET ostatni_prefiks = ostatni_prefiks + 1 WHERE kod_wyrobu={0}", wyr["kod_wyr"]));

            // The saved assembly number drops the first character of the 13-digit code, e.g.
            // 0000001000429 becomes 000001000429.
            snZespolu = sn.Substring(1);

            string nazwa = r["nazwa"].ToString();

            // The label name comes from konfig_aku and falls back to the wyroby name when that is
            // empty.
            if (string.IsNullOrEmpty(nazwa)) nazwa = wyr["nazwa"].ToString();

            int nazwaWidth;
            using (Font czcionka = new Font("arial", 12)) nazwaWidth = TextRenderer.MeasureText(nazwa, czcionka).Width;

            string etykieta = "";

            if (!cb600dpi.Checked)
            {
                // Centres the name within 360 using its width measured in Arial 12; e.g. a width
                // of 200 gives x = 80.
                int x = (360 - nazwaWidth) / 2;
                etykieta =      "^Q7,2\r\n" +
                                "^W30\r\n" +
                                "^H8\r\n" +
                                "^P1\r\n" +
                                "^S3\r\n" +
                                "^AT\r\n" +
                                "^C1\r\n" +
                                "^R0\r\n" +
                                "~Q+0\r\n" +
                                "^O0\r\n" +
                                "^D0\r\n" +
                                "^E18\r\n" +
                                "~R255\r\n" +
                                "^XSET,ROTATION,0\r\n" +
                                "^XSET,CODEPAGE,15\r\n" +
                                "^L\r\n" +
                                "Dy2-me-dd\r\n" +
                                "Th:m:s\r\n" + string.Format("AA,{0},10,1,1,0,0,{1}\r\n", x, nazwa) +
    string.Format("BE,26,35,3,8,27,0,1,{0}\r\n", sn) + "E\r\n";
            }else
            {
                // The 600dpi layout places the name at a fixed position instead of centring it.
                etykieta = "^Q7,2\r\n" +
                           "^W30\r\n" +
                           "^H19\r\n" +
                           "^P1\r\n" +
                           "^S3\r\n" +
                           "^AT\r\n" +
                           "^C1\r\n" +
                           "^R0\r\n" +
                           "~Q+0\r\n" +
                           "^O0\r\n" +
                           "^D0\r\n" +
                           "^E16\r\n" +
                           "~R255\r\n" +
                           "^XSET,ROTATION,0\r\n" +
                           "^XSET,CODEPAGE,15\r\n" +
                           "^L\r\n" +
                           "Dy2-me-dd\r\n" +
                           "Th:m:s\r\n" + string.Format("AD,40,24,1,1,0,0,{0}\r\n", nazwa) +
string.Format("BE,65,64,6,15,55,0,1,{0}\r\n",sn)+"E\r\n\r\n";
            }

            // Returning true lets the caller run ZapiszDB.
            new Printer().SendCommand(etykieta, ComPort);
            return true;
        }

        private void ZapiszDB()
        {
            // Does nothing unless CzyJestAku has found a battery row since the last save. The row
            // gets the assembly number from Drukuj, the charger serial (empty when no charger is
            // used), order, index, today's date and the logged-in user. EndTransaction runs even
            // when the update fails, and id is reset so a repeat call writes nothing.
            if (id > 0)
            {
                if (db1.SQLCmd(string.Format("UPDATE palety_sn SET sn_zespolu='{0}',sn_ladowarki='{1}',nr_zlecenia_sap='{2}', ", snZespolu, Escape(tbLadSN.Text.Trim()), Escape(tbZlecenie.Text.Trim())) +
                    string.Format("indeks_zespolu='{0}',data_produkcji='{1}', nr_uzytkownika='{2}' ", Escape(tbIndeks.Text.Trim()), DateTime.Today.ToShortDateString(), Logowanie.user) +
                    string.Format("WHERE id={0}",id)
                    ) < 0)
                    MessageBox.Show("Nie zapisano akumulatora w bazie!\n\n" + Database.errMsg);

                db1.EndTransaction();
                id = 0;
            }
        }

        private bool CzyJestAku()
        {
            // Only batteries on a closed pallet count; when the serial appears more than once, the
            // newest palety_sn row is chosen.
            object id_object = db1.GetValueSQL("SELECT palety_sn.id FROM palety_sn INNER JOIN palety ON palety.id=palety_sn.id_dok " +
                        string.Format("WHERE sn='{0}' AND zamknieta=1 ", Escape(tbAkuSN.Text)) +
                        "ORDER BY palety_sn.id DESC LIMIT 1");
            if (id_object == null)
            {
                MessageBox.Show("Nie ma takiego akumulatora w zamkniętej skrzynce!");
                return false;
            }
            else
            {
                id = Convert.ToInt32(id_object);
                return true;
            }
        }

        private DataRow CzyJestIndeks()
        {
            try
            {
                // Any failure, including no matching row, is caught and reported as an unknown
                // material; only the first row is used.
                return db2.GetDTFromDB(string.Format("SELECT nazwa,kod_wyr FROM wyroby WHERE index='{0}'", Escape(tbIndeks.Text.Trim()))).Rows[0];
            }
            catch
            {
                MessageBox.Show("Nie ma takiego numeru materiału w SAP!");
                return null;
            }

        }

        /// <summary>
        /// The weights alternate 1 and 3 so that the last character always has weight 3: even
        /// lengths start with 1 and odd lengths with 3. The result is the digit that brings the
        /// weighted sum up to a multiple of ten, or 0 when the sum already is one.
        /// </summary>
        private int GetControlDigitEAN(string EAN)
        {
            int eanLength = EAN.Length;
            int sum = 0;

            for (int i = 0; i < eanLength; i++)
            {
                int weight;
                if (eanLength % 2 == 0)
                    weight = (i % 2 == 0) ? 1 : 3;
                else
                    weight = ((i + 1) % 2 == 0) ? 1 : 3;

                sum += (EAN[i] - '0') * weight;
            }

            sum %= 10;
            if (sum > 0) sum = 10 - sum;
            return sum;
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
