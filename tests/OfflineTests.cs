/*
 * Drives the KK screen against the produkcja test database and the system printers. A serial is
 * loaded through Filuj, and handlers are invoked by reflection. Each test checks one outcome: the
 * grid's remarks, the rows written, the bytes sent to the label printer or the PDF files produced.
 * Every test gets a new form, shown after worker 777 is set and earlier print records and
 * production dates are cleared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LabelPrinting;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The KK screen, driven through its own handlers.
    /// </summary>
    public class OfflineTests : IDisposable
    {
        readonly Offline okno = new Offline { com = 1, nrLinii = 2 };

        public OfflineTests()
        {
            Logowanie.user = "777";
            // Clearing sn_wydruki_metek and every data_prod means a production date of today can
            // only come from this run, in whatever order the tests run.
            Wspolne.Wartosc("produkcja", "DELETE FROM sn_wydruki_metek; UPDATE kk_wyroby SET data_prod=NULL");
            okno.Show();
        }

        public void Dispose()
        {
            okno.Close();
        }

        void Wczytaj(string sn)
        {
            Wspolne.Pole<TextBox>(okno, "tbSN").Text = sn;
            Wspolne.Wywolaj(okno, "Filuj");
        }

        void Kliknij(string przycisk)
        {
            Wspolne.Wywolaj(okno, przycisk, null, EventArgs.Empty);
        }

        static int PlikiPdf()
        {
            // Counts the PDF files in $HOME/PDF, giving 0 when the folder doesn't exist yet.
            string katalog = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            return Directory.Exists(katalog) ? Directory.GetFiles(katalog, "*.pdf").Length : 0;
        }

        [Fact]
        public void Wczytuje_podzespoly_z_uwagami_walidacji()
        {
            Wczytaj("ABCDEF543212");

            DataGridView dg = Wspolne.Pole<DataGridView>(okno, "dg");
            Assert.Equal("Kasa Testowa", Wspolne.Pole<TextBox>(okno, "tbNazwa").Text);
            // Each component row of ABCDEF543212 gets one remark. They are an empty serial, two
            // rows with the same serial, one serial failing its mask, and one already used on
            // ABCDEF543211 at lp 2.
            Assert.Equal(new[] { "Pusty SN", "Powtórzony", "Powtórzony", "Zła maska: PLYTA*******", "Duplikat: sn=ABCDEF543211, lp=2," },
                dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["uwagi"].Value.ToString()));
        }

        [Fact]
        public void Zmieniony_SN_podzespolu_zapisany_od_razu()
        {
            Wczytaj("ABCDEF543220");
            DataGridView dg = Wspolne.Pole<DataGridView>(okno, "dg");
            dg.Rows[0].Cells["sn"].Value = "ABC00000016";

            // Ending the edit of the sn cell saves the component at once, together with the worker
            // number.
            Wspolne.Wywolaj(okno, "dg_CellEndEdit", null, new DataGridViewCellEventArgs(dg.Columns["sn"].Index, 0));

            Assert.Equal("777", Wspolne.Wartosc("produkcja", "SELECT id_pracownika FROM kk_podzespoly WHERE sn='ABC00000016'"));
        }

        [Fact]
        public void Zapisz_zapisuje_uwage()
        {
            Wczytaj("ABCDEF543220");
            Wspolne.Pole<TextBox>(okno, "tbUwaga").Text = "rysa na obudowie";

            Kliknij("btZapisz_Click");

            Assert.Equal("rysa na obudowie", Wspolne.Wartosc("produkcja", "SELECT uwagi FROM kk_wyroby WHERE sn='ABCDEF543220'"));
        }

        [Fact]
        public void Produkuj_zapisuje_date_produkcji()
        {
            Wczytaj("ABCDEF543220");

            Kliknij("btProdukuj_Click");

            // data_prod comes back as a DateTime and is compared with today's date.
            Assert.Equal(DateTime.Today, Wspolne.Wartosc("produkcja", "SELECT data_prod FROM kk_wyroby WHERE sn='ABCDEF543220'"));
        }

        [Fact]
        public void Drukuj_karte_na_drukarce_stron()
        {
            ComboBox drukarki = Wspolne.Pole<ComboBox>(okno, "cbDrukarki");
            // Choosing the PDF printer makes the card print to files that PlikiPdf can count.
            drukarki.SelectedIndex = drukarki.Items.IndexOf("PDF");
            int przed = PlikiPdf();
            Wczytaj("ABCDEF543211");

            Kliknij("btDrukuj_Click");

            // The card's two pages print as two documents, and the files appear asynchronously.
            // This loop waits up to 100 × 200 ms, 20 seconds, for both to appear.
            for (int i = 0; i < 100 && PlikiPdf() < przed + 2; i++) System.Threading.Thread.Sleep(200);
            Assert.Equal(przed + 2, PlikiPdf());
            // Printing the card also sets its production date.
            Assert.Equal(DateTime.Today, Wspolne.Wartosc("produkcja", "SELECT data_prod FROM kk_wyroby WHERE sn='ABCDEF543211'"));
        }

        [Fact]
        public void Drukuj_kase_online_na_drukarce_metek()
        {
            // Index 0 sends the card as a label-printer command, which Wyslane captures.
            Wspolne.Pole<ComboBox>(okno, "cbDrukarki").SelectedIndex = 0;
            Wczytaj("ABCDEF123451");

            byte[] wyslane = Wspolne.Wyslane(() => Kliknij("btDrukuj_Click"));

            Assert.StartsWith("^Q96,5", Wspolne.Tekst(wyslane));
            Assert.Contains("AF,330,679,1,1,0,3,ABC12345678", Wspolne.Tekst(wyslane));
        }

        [Fact]
        public void Duplikat_drukuje_i_zapisuje_duplikat()
        {
            Wspolne.Pole<ComboBox>(okno, "cbDrukarki").SelectedIndex = Wspolne.Pole<ComboBox>(okno, "cbDrukarki").Items.IndexOf("PDF");
            Wczytaj("ABCDEF543211");
            // count(*) is a bigint, hence the long cast. Id 4 is the kk_wyroby row that both
            // duplicate tests expect for ABCDEF543211.
            long przed = (long)Wspolne.Wartosc("produkcja", "SELECT count(*) FROM kk_duplikaty WHERE id_kk_wyroby=4 AND id_pracownika='777'");

            Kliknij("btDuplikat_Click");

            Assert.Equal(przed + 1, Wspolne.Wartosc("produkcja", "SELECT count(*) FROM kk_duplikaty WHERE id_kk_wyroby=4 AND id_pracownika='777'"));
        }

        [Fact]
        public void Duplikat_numeru_wpisanego_bez_Enter_zapisany_dla_niego()
        {
            Wspolne.Pole<ComboBox>(okno, "cbDrukarki").SelectedIndex = Wspolne.Pole<ComboBox>(okno, "cbDrukarki").Items.IndexOf("PDF");
            Wczytaj("ABCDEF543220");
            // The box is changed without reloading, and the duplicate is expected for the typed
            // number, not for the loaded ABCDEF543220.
            Wspolne.Pole<TextBox>(okno, "tbSN").Text = "ABCDEF543211";
            long przed = (long)Wspolne.Wartosc("produkcja", "SELECT count(*) FROM kk_duplikaty WHERE id_kk_wyroby=4 AND id_pracownika='777'");

            Kliknij("btDuplikat_Click");

            Assert.Equal(przed + 1, Wspolne.Wartosc("produkcja", "SELECT count(*) FROM kk_duplikaty WHERE id_kk_wyroby=4 AND id_pracownika='777'"));
        }

        [Fact]
        public void Drukarka_i_marginesy_zapamietane_w_drukarka_txt()
        {
            Wspolne.Pole<ComboBox>(okno, "cbDrukarki").SelectedIndex = 0;
            Wspolne.Pole<TextBox>(okno, "tbLewy").Text = "7";
            Wspolne.Pole<TextBox>(okno, "tbGorny").Text = "3";
            // Closing the form saves the printer index and the margins. A new Offline, with no com
            // or line set, is expected to read them back.
            okno.Close();

            using (Offline drugie = new Offline())
            {
                drugie.Show();
                Assert.Equal(0, Wspolne.Pole<ComboBox>(drugie, "cbDrukarki").SelectedIndex);
                Assert.Equal("7", Wspolne.Pole<TextBox>(drugie, "tbLewy").Text);
                Assert.Equal("3", Wspolne.Pole<TextBox>(drugie, "tbGorny").Text);
                drugie.Close();
            }
        }
    }
}
