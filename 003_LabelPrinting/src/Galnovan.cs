/*
 * Runs a station that collects a serial number for every component of a production order, then
 * prints one product label and saves the whole set. Entering an order loads its row into drZlec
 * and its component masks into dtMaski, and dgKK shows the same rows. Each scan in tbSN is matched
 * against the masks. A match sets that row's zrobiona flag and fills the grid row with the same
 * lp. When no flag is 0, Drukuj builds a 13-digit label number from a per-product counter, sends
 * the label to PrinterPort and calls Zapisz, and Zakoncz then clears the flags and the grid for
 * the next set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LabelPrinting
{
    public class Galnovan : Form
    {
        /// <summary>
        /// One connection, opened in Load and closed in FormClosing; every query here goes through
        /// it.
        /// </summary>
        private Database db = new Database();
        /// <summary>
        /// Only read here, and handed unchanged to Printer.SendCommand.
        /// </summary>
        public int PrinterPort;
        /// <summary>
        /// Row from the last successful order lookup; Zapisz takes id and matnr from it.
        /// </summary>
        private DataRow drZlec;
        /// <summary>
        /// One row per component of the order's template. The zrobiona column is the completion
        /// state: 0 from the query, 1 once scanned.
        /// </summary>
        private DataTable dtMaski;
        /// <summary>
        /// Time of the last accepted scan; it starts at DateTime.MinValue, so the first scan always
        /// passes the one-second check.
        /// </summary>
        private DateTime dtNow;

        private IContainer components = null;
        private Label label1;
        private TextBox tbZlecenie;
        private TextBox tbIndeks;
        private Label label2;
        private Panel panel1;
        private TextBox tbKod;
        private Label label4;
        private DataGridView dgKK;
        private TextBox tbSN;
        private Label label3;
        private Button btDrukuj;
        private TextBox tbNazwa;
        private Label label5;
        private Label lbKomplet;
        private DataGridViewTextBoxColumn lp;
        private DataGridViewTextBoxColumn kod;
        private DataGridViewTextBoxColumn nazwa;
        private DataGridViewTextBoxColumn sn;
        private DataGridViewTextBoxColumn wersja;
        private DataGridViewTextBoxColumn stanowisko;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn id_st;
        private CheckBox cbDrukuj;
        private Timer timer1;

        public Galnovan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in the SQL text; null
        /// gives an empty string.
        /// </summary>
        private static string Esc(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Enter with non-blank text matches orders whose number contains "/text/" without regard
        /// to case (ILIKE), so 123 matches "ABC/123/2", and takes the first row. An empty result
        /// makes Rows[0] throw, and the catch reports no such order.
        /// </summary>
        private void tbZlecenie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && tbZlecenie.Text.Trim() != "")
            {
                try
                {
                    drZlec = db.GetDTFromDB(string.Format("SELECT * FROM zlecenia WHERE nr_zlecenia ILIKE '%/{0}/%'", Esc(tbZlecenie.Text.Trim()))).Rows[0];
                    tbIndeks.Text = drZlec["matnr"].ToString();
                    tbKod.Text = drZlec["kod_wyr"].ToString();
                    tbNazwa.Text = drZlec["nazwa_wyr"].ToString();

                    tbSN.Focus();
                }
                catch
                {
                    MessageBox.Show("Nie ma takiego zlecenia!");
                    return;
                }

                // zrobiona is selected as the constant 0, so every component starts unscanned;
                // rows are ordered by lp, which DopiszPozycje relies on.
                dtMaski = db.GetDTFromDB("SELECT kpl_podzespoly.maska, lp, kod, nazwa, kpl_podzespoly.wersja, " +
                                         "wydzial, 0 AS zrobiona, " +
                                         "id_st, kpl_podzespoly.id " +
                                         "FROM kpl_podzespoly " +
                                         "INNER JOIN podzespoly ON podzespoly.id=id_podz " +
                                         "LEFT JOIN stanowiska ON stanowiska.id=id_st " +
                                         string.Format("WHERE id_kpl_wyr='{0}' ORDER BY lp", Esc(drZlec["id_kpl"])));
                if (dtMaski == null || dtMaski.Rows.Count == 0)
                {
                    MessageBox.Show("Brak szablonu KK do tego zlecenia!");
                    return;
                }

                dgKK.Rows.Clear();
                // Values are added in the grid's column order lp, kod, nazwa, sn, wersja,
                // stanowisko (wydzial), id, id_st, with sn empty.
                foreach (DataRow dr in dtMaski.Rows) dgKK.Rows.Add(dr["lp"], dr["kod"], dr["nazwa"], "", dr["wersja"], dr["wydzial"], dr["id"], dr["id_st"]);

                dgKK.EndEdit();
            }
        }

        private void tbSN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && tbSN.Text.Trim() != "")
            {
                // A second Enter within one second of an accepted scan is discarded: a repeat 0.4
                // s later only clears the box.
                if ((DateTime.Now - dtNow).TotalSeconds > 1)
                {
                    dtNow = DateTime.Now;
                    DopiszPozycje();
                }
                else tbSN.Text = "";
            }
        }

        private void Akumulator_Load(object sender, EventArgs e)
        {
            // Also overrides the lbKomplet colour set in InitializeComponent.
            db.OpenDB(Database.GetConnectionStr("produkcja"));
            lbKomplet.ForeColor = Color.FromArgb(50, 200, 50);
        }

        private void Akumulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            db.CloseConnectionDB();
        }

        /// <summary>
        /// Guards run in order: an order loaded, a template present, then every zrobiona equal to
        /// 1; only then is a label number taken.
        /// </summary>
        private void Drukuj()
        {
            if (tbKod.Text == "")
            {
                MessageBox.Show("Zeskanuj zlecenie");
            }
            else
                if (dtMaski == null || dtMaski.Rows.Count == 0)
                {
                    MessageBox.Show("Brak szablonu KK do tego zlecenia!");
                }
                else
                    if (dtMaski.AsEnumerable().Where(q => q.Field<int>("zrobiona") == 0).Any())
                    {
                        MessageBox.Show(string.Format("Zeskanuj wszystkie: {0} pozycji!", dtMaski.Rows.Count));
                        tbSN.Focus();
                    }
                    else
                    {
                        string EAN = "";
                        var prefiks = 0;
                        try
                        {
                            // A failed read is no reason to start the numbers again: nothing is printed.
                            var prefiksy = db.GetDTFromDB(string.Format("SELECT * FROM sn_start_prefiks WHERE kod_wyrobu = '{0}'", Esc(tbKod.Text)));
                            if (prefiksy == null)
                            {
                                MessageBox.Show("Błąd odczytu ostatniego SN: " + Database.errMsg);
                                return;
                            }
                            // With no row for this product, Rows[0] throws, and so does the cast
                            // on a non-int value. prefiks is still 0 then, so the catch recreates
                            // the row with ostatni_prefiks 0.
                            var dr = prefiksy.Rows[0];
                            prefiks = ((int)dr["ostatni_prefiks"]);
                        }
                        catch
                        {
                            db.SQLCmd(string.Format("DELETE FROM sn_start_prefiks WHERE kod_wyrobu='{0}'", Esc(tbKod.Text)));
                            db.GetValueSQL(string.Format("INSERT INTO sn_start_prefiks (kod_wyrobu, ostatni_prefiks) VALUES('{0}', {1})", Esc(tbKod.Text), prefiks));
                        }
                        // prefiks is padded to 7 digits and the product code to 5: counter 41 with
                        // code "123" gives "0000042" + "00123" = "000004200123". PadLeft never
                        // shortens, so a longer code makes a longer number.
                        prefiks++;
                        EAN = prefiks.ToString().PadLeft(7, '0') + tbKod.Text.PadLeft(5, '0');
                        int EDig = GetControlDigitEAN(EAN);

                        EAN += EDig.ToString();

                        // Matches the local prefiks++ in the database, so the next label starts
                        // from the value just used; after the catch path both are 1.
                        db.SQLCmd(string.Format("UPDATE sn_start_prefiks SET ostatni_prefiks = ostatni_prefiks + 1 WHERE kod_wyrobu='{0}'", Esc(tbKod.Text)));

                        string nazwa = tbNazwa.Text;

                        // Only the product name and the EAN vary; the other lines are fixed and
                        // sent as they are.
                        string komenda = "^Q7,2\r\n" +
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
                                         "Th:m:s\r\n" +
                                         string.Format("AD,{0},{1},1,1,0,0,{2}\r\n", 40, 24, nazwa) +
                                         string.Format("BE,{0},{1},{2},{3},{4},{5},{6},{7}\r\n", 65, 64, 6, 15, 55, 0, 1, EAN) +
                                         "E\r\n\r\n";

                        Printer d = new Printer();
                        d.SendCommand(komenda, PrinterPort);

                        // Printing happens before the save, so a label exists even if the save
                        // fails.
                        Zapisz(EAN);

                        // When cbDrukuj is checked the reset is left to timer1, which only
                        // DopiszPozycje starts, so a button print in that mode leaves the set
                        // shown.
                        if (!cbDrukuj.Checked) Zakoncz();
                    }
        }

        /// <summary>
        /// Keeps the order and template loaded, so the next set of the same order can be scanned at
        /// once.
        /// </summary>
        private void Zakoncz()
        {
            tbSN.Focus();

            lbKomplet.Visible = false;

            foreach (DataGridViewRow dr in dgKK.Rows)
            {
                dr.Cells["sn"].Value = "";
                dr.DefaultCellStyle.BackColor = Color.White;
            }
            foreach (DataRow row in dtMaski.Rows) row["zrobiona"] = 0;
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Drukuj();
        }

        private void Zapisz(string sn)
        {
            // The product row and one component row per grid row are written in one transaction.
            // kkid comes from RETURNING id. A failed insert rolls it all back and is shown.
            db.BeginTransaction();
            try
            {
                // The sn column gets the label number without its first character: "0000042001232"
                // is stored as "000042001232". typ_urz 0, sn_w_sap 'N' and linia 0 are fixed;
                // data_prod uses the current culture's short date.
                int kkid = (int)db.GetValueSQL("INSERT INTO kk_wyroby (id_zlec,matnr,kod_wyr,nazwa_wyr,typ_urz,sn,id_pracownika,data_prod,sn_w_sap,linia) VALUES(" +
                    string.Format("'{0}','{1}','{2}','{3}',{4},'{5}','{6}','{7}',", Esc(drZlec["id"]), Esc(drZlec["matnr"]), Esc(tbKod.Text), Esc(tbNazwa.Text), 0, Esc(sn.Substring(1)), Esc(Logowanie.user), Esc(DateTime.Today.ToShortDateString())) + "'N',0) RETURNING id");
                // Values come from the grid cells filled by scans, including the hidden id and
                // id_st columns; a negative SQLCmd result counts as failure.
                foreach (DataGridViewRow dr in dgKK.Rows)
                    if (db.SQLCmd("INSERT INTO kk_podzespoly (id_kk_wyr,kod,nazwa,sn,wersja,lp,id_kpl_pod,id_pracownika,id_st, timestamp) " + 
                    string.Format("VALUES({0},'{1}','{2}','{3}','{4}',", kkid, Esc(dr.Cells["kod"].Value), Esc(dr.Cells["nazwa"].Value), Esc(dr.Cells["sn"].Value), Esc(dr.Cells["wersja"].Value)) + 
                    string.Format("'{0}','{1}','{2}','{3}','{4}')", Esc(dr.Cells["lp"].Value), Esc(dr.Cells["id"].Value), Esc(Logowanie.user), Esc(dr.Cells["id_st"].Value), Esc(DateTime.Now.ToString()))) < 0)
                        throw new Exception(Database.errMsg);
                db.EndTransaction();
            }
            catch (Exception ex)
            {
                db.Rollback();
                MessageBox.Show("Nie zapisano kompletu w bazie!\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Walks dtMaski in lp order and takes the first unscanned row whose mask fits. When two
        /// components share a mask, successive scans fill them in lp order.
        /// </summary>
        private void DopiszPozycje()
        {
            if (tbKod.Text == "")
            {
                MessageBox.Show("Zeskanuj zlecenie");
                return;
            }

            if (dtMaski == null || dtMaski.Rows.Count == 0)
            {
                MessageBox.Show("Brak zdefiniowanej maski dla tego zlecenia");
                return;
            }

            DataRow drTa = null;
            bool niezrobione = false;
            bool czyJuzIstnieje = false;
            foreach (DataRow dr in dtMaski.Rows)
            {
                // Checked on every row, done or not, so the error below can tell an already
                // scanned part from a wrong code.
                if (!czyJuzIstnieje) czyJuzIstnieje = SprawdzMaske(dr["maska"].ToString());
                if ((int)dr["zrobiona"] == 1) continue;
                niezrobione = true;
                if (SprawdzMaske(dr["maska"].ToString()))
                {
                    drTa = dr;
                    dr["zrobiona"] = 1;
                    break;
                }
            }
            // No row has zrobiona 0, so the set is already complete.
            if (!niezrobione)
            {
                MessageBox.Show(string.Format("Już zeskanowałeś wszystkie: {0} pozycji!", dtMaski.Rows.Count));
                tbSN.Text = "";
                return;
            }
          
            // The code fits only rows already done (already scanned) or fits no mask at all (wrong
            // mask).
            if (drTa == null)
            {
                if (czyJuzIstnieje)
                { 
                    MessageBox.Show("Ta część jest już zeskanowana!"); 
                }
                else
                {
                    MessageBox.Show("Błędna maska kodu!"); 
                }
                tbSN.Text = "";
                return;
            }

            try
            {
                // Finds the grid row with the matched lp. If none matches or a cast throws, the
                // catch ignores it and the dtMaski row stays marked done.
                var dtg = dgKK.Rows.Cast<DataGridViewRow>().Where(q => (int)q.Cells["lp"].Value == (int)drTa["lp"]).First();
                dtg.Cells["sn"].Value = tbSN.Text;
                dtg.DefaultCellStyle.BackColor = Color.FromArgb(50, 200, 50);
            }
            catch { }
            tbSN.Text = "";


            // Auto-print prints and starts the 2000 ms timer, whose tick calls Zakoncz.
            if (!dtMaski.AsEnumerable().Where(q => q.Field<int>("zrobiona") == 0).Any())
            {
                lbKomplet.Visible = true;
                if (cbDrukuj.Checked)
                {
                    Drukuj();
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Compares the trimmed scan with the mask one character at a time, and the lengths must be
        /// equal. '_' accepts a letter, a digit or '-', and any other mask character must match
        /// exactly. Mask "AB__" accepts "AB1-" but not "AB1." or "AB12".
        /// </summary>
        private bool SprawdzMaske(string maska)
        {
            string tST = tbSN.Text.Trim();
            if (tST.Length != maska.Length) return false;
            for (int i = 0; i < maska.Count(); i++)
            {
                switch (maska[i])
                {
                    case '_':
                        if (!Char.IsLetterOrDigit(tST[i]) && tST[i] != '-') return false;
                        break;
                    case ':':
                        if (tST[i] != ':') return false;
                        break;
                    default:
                        if (tST[i] != maska[i]) return false;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Digits are weighted 1 and 3 alternately so that the rightmost gets 3, whatever the
        /// length. The sum mod 10 is subtracted from 10 unless it is 0. For "000004200123": 4·3 +
        /// 2·1 + 1·3 + 2·1 + 3·3 = 28, giving 8 and then check digit 2.
        /// </summary>
        private int GetControlDigitEAN(string EAN)
        {
            int n = EAN.Length;
            int sum = 0;
            for (int i = 0; i < n; i++)
            {
                int c;
                if (n % 2 == 0)
                    c = i % 2 == 0 ? 1 : 3;
                else
                    c = (i + 1) % 2 == 0 ? 1 : 3;

                // Subtracting 48, the code of '0', turns a digit character into its value.
                sum += (EAN[i] - 48) * c;

            }
            sum = sum % 10;
            if (sum > 0) sum = 10 - sum;

            return sum;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each completed set resets once.
            timer1.Enabled = false;
            Zakoncz();
        }

        /// <summary>
        /// Disposes the designer's components container (the timer) along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires both KeyDown handlers, the print button, the 2000 ms
        /// timer, Load and FormClosing. The grid is read-only, and its id and id_st columns are
        /// hidden but still read by Zapisz.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Galnovan));
            this.label1 = new Label();
            this.tbZlecenie = new TextBox();
            this.tbIndeks = new TextBox();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.tbKod = new TextBox();
            this.label4 = new Label();
            this.dgKK = new DataGridView();
            this.lp = new DataGridViewTextBoxColumn();
            this.kod = new DataGridViewTextBoxColumn();
            this.nazwa = new DataGridViewTextBoxColumn();
            this.sn = new DataGridViewTextBoxColumn();
            this.wersja = new DataGridViewTextBoxColumn();
            this.stanowisko = new DataGridViewTextBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.id_st = new DataGridViewTextBoxColumn();
            this.tbSN = new TextBox();
            this.label3 = new Label();
            this.btDrukuj = new Button();
            this.tbNazwa = new TextBox();
            this.label5 = new Label();
            this.lbKomplet = new Label();
            this.cbDrukuj = new CheckBox();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.dgKK)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr zlecenia";
            // 
            // tbZlecenie
            // 
            this.tbZlecenie.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbZlecenie.Location = new Point(15, 27);
            this.tbZlecenie.Name = "tbZlecenie";
            this.tbZlecenie.Size = new Size(180, 24);
            this.tbZlecenie.TabIndex = 0;
            this.tbZlecenie.KeyDown += new KeyEventHandler(this.tbZlecenie_KeyDown);
            // 
            // tbIndeks
            // 
            this.tbIndeks.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbIndeks.Location = new Point(201, 27);
            this.tbIndeks.Name = "tbIndeks";
            this.tbIndeks.ReadOnly = true;
            this.tbIndeks.Size = new Size(144, 24);
            this.tbIndeks.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(200, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(88, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nr materiału";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.BackColor = Color.Black;
            this.panel1.Location = new Point(15, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(736, 2);
            this.panel1.TabIndex = 2;
            // 
            // tbKod
            // 
            this.tbKod.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbKod.Location = new Point(351, 27);
            this.tbKod.Name = "tbKod";
            this.tbKod.ReadOnly = true;
            this.tbKod.Size = new Size(58, 24);
            this.tbKod.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new Point(348, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "Kod";
            // 
            // dgKK
            // 
            this.dgKK.AllowUserToAddRows = false;
            this.dgKK.AllowUserToDeleteRows = false;
            this.dgKK.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgKK.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKK.Columns.AddRange(new DataGridViewColumn[] {
            this.lp,
            this.kod,
            this.nazwa,
            this.sn,
            this.wersja,
            this.stanowisko,
            this.id,
            this.id_st});
            this.dgKK.Location = new Point(15, 95);
            this.dgKK.MultiSelect = false;
            this.dgKK.Name = "dgKK";
            this.dgKK.ReadOnly = true;
            this.dgKK.RowHeadersVisible = false;
            this.dgKK.Size = new Size(740, 394);
            this.dgKK.TabIndex = 13;
            // 
            // lp
            // 
            this.lp.HeaderText = "Lp";
            this.lp.Name = "lp";
            this.lp.ReadOnly = true;
            this.lp.Width = 30;
            // 
            // kod
            // 
            this.kod.HeaderText = "Kod";
            this.kod.Name = "kod";
            this.kod.ReadOnly = true;
            this.kod.Width = 50;
            // 
            // nazwa
            // 
            this.nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nazwa.HeaderText = "Nazwa";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            // 
            // sn
            // 
            this.sn.HeaderText = "SN";
            this.sn.Name = "sn";
            this.sn.ReadOnly = true;
            this.sn.Width = 170;
            // 
            // wersja
            // 
            this.wersja.HeaderText = "Wersja";
            this.wersja.Name = "wersja";
            this.wersja.ReadOnly = true;
            this.wersja.Width = 50;
            // 
            // stanowisko
            // 
            this.stanowisko.HeaderText = "Stanowisko";
            this.stanowisko.Name = "stanowisko";
            this.stanowisko.ReadOnly = true;
            this.stanowisko.Width = 70;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // id_st
            // 
            this.id_st.HeaderText = "id_st";
            this.id_st.Name = "id_st";
            this.id_st.ReadOnly = true;
            this.id_st.Visible = false;
            // 
            // tbSN
            // 
            this.tbSN.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbSN.Location = new Point(100, 65);
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new Size(245, 24);
            this.tbSN.TabIndex = 14;
            this.tbSN.KeyDown += new KeyEventHandler(this.tbSN_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new Size(86, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "Skanuj kod:";
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDrukuj.Location = new Point(680, 499);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(75, 23);
            this.btDrukuj.TabIndex = 16;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.UseVisualStyleBackColor = true;
            this.btDrukuj.Click += new EventHandler(this.btDrukuj_Click);
            // 
            // tbNazwa
            // 
            this.tbNazwa.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbNazwa.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbNazwa.Location = new Point(415, 27);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.ReadOnly = true;
            this.tbNazwa.Size = new Size(336, 24);
            this.tbNazwa.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new Point(412, 6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(54, 18);
            this.label5.TabIndex = 18;
            this.label5.Text = "Nazwa";
            // 
            // lbKomplet
            // 
            this.lbKomplet.AutoSize = true;
            this.lbKomplet.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbKomplet.ForeColor = Color.Green;
            this.lbKomplet.Location = new Point(355, 68);
            this.lbKomplet.Name = "lbKomplet";
            this.lbKomplet.Size = new Size(128, 18);
            this.lbKomplet.TabIndex = 21;
            this.lbKomplet.Text = "Komplet pozycji";
            this.lbKomplet.Visible = false;
            // 
            // cbDrukuj
            // 
            this.cbDrukuj.AutoSize = true;
            this.cbDrukuj.Checked = true;
            this.cbDrukuj.CheckState = CheckState.Checked;
            this.cbDrukuj.Location = new Point(546, 503);
            this.cbDrukuj.Name = "cbDrukuj";
            this.cbDrukuj.Size = new Size(128, 17);
            this.cbDrukuj.TabIndex = 22;
            this.cbDrukuj.Text = "Drukuj automatycznie";
            this.cbDrukuj.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Galnovan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(766, 531);
            this.Controls.Add(this.cbDrukuj);
            this.Controls.Add(this.lbKomplet);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.dgKK);
            this.Controls.Add(this.tbKod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbIndeks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbZlecenie);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Galnovan";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podzespoly";
            this.FormClosing += new FormClosingEventHandler(this.Akumulator_FormClosing);
            this.Load += new EventHandler(this.Akumulator_Load);
            ((ISupportInitialize)(this.dgKK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
