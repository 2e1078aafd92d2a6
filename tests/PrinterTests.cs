/*
 * Tests that run Printer.DrukujMetke against the local production database and compare the bytes
 * it appends to COM1.bin with what metki.DajKomendeDoDrukarki builds from the sample register's
 * data. xUnit creates a new instance for each test, so the constructor clears print counts and
 * production dates before every test. Tests that change the static Program flags restore them in
 * finally, because later tests share those flags. The preview test catches the window that opens
 * by polling with a timer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LabelPrinting;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Printer.DrukujMetke on the local database, as the main window calls it.
    /// </summary>
    public class PrinterTests
    {
        /// <summary>
        /// The serial number whose database row Dane() copies field by field.
        /// </summary>
        const string SN = "ABCDEF123451";

        public PrinterTests()
        {
            // The tag test expects tz_nazwisko to equal this user after a TZ print.
            Logowanie.user = "777";
            // Each test prints as the first print of a register not yet produced: no question.
            Wspolne.Wartosc("produkcja", "DELETE FROM sn_wydruki_metek; UPDATE kk_wyroby SET data_prod=NULL");
        }

        /// <summary>
        /// The label data of the sample register ABCDEF123451 (tests/data).
        /// </summary>
        static Printer.Dane Dane()
        {
            // Expected bytes are built from these values, so each must match what Printer reads
            // for SN. waga uses the current culture's N1 format and rok is this year.
            return new Printer.Dane
            {
                sn = SN, nazwaFiskalna = "TELNELIX K10 ONLINE", nazwaHandlowa = "Kasa Testowa ONLINE", index = "K1IDX0000001",
                waga = 1.25m.ToString("N1") + " kg", rok = DateTime.Today.Year.ToString(), nf = "ABCDEF-12345", mf = "ABC12345678",
                mac = "00:11:22:33:44:55", imei = "", imsi = "",
                pozostale = new Printer.DanePozostale { kodWyrobu = 12345, napieciePrad = "12V,1.0A", decyzja = "PT/123/2020", decyzjaZPT = "" }
            };
        }

        static byte[] Drukuj(Printer.PrintKind co, string ean, int linia = 0)
        {
            // The third argument true sends the label to the port, while false opens a preview
            // (see the preview test). Wyslane returns only the bytes added while the call ran.
            return Wspolne.Wyslane(() => new Printer().DrukujMetke(co, ean, true, 1, linia));
        }

        [Theory]
        [InlineData(Printer.PrintKind.TZ)]
        [InlineData(Printer.PrintKind.KK)]
        [InlineData(Printer.PrintKind.OP)]
        public void Metka_trafia_na_port_i_jest_liczona(Printer.PrintKind co)
        {
            byte[] wyslane = Drukuj(co, SN);

            Assert.Equal(new metki().DajKomendeDoDrukarki(co, Dane()), wyslane);
            // The constructor emptied sn_wydruki_metek, so a single print leaves ile at exactly 1.
            Assert.Equal(1, Wspolne.Wartosc("produkcja", $"SELECT ile FROM sn_wydruki_metek WHERE sn='{SN}' AND co='{co}'"));
        }

        [Fact]
        public void KK_zapisuje_produkcje_linie_i_modernizacje()
        {
            // The line number passed here is what kk_wyroby.linia should store.
            Drukuj(Printer.PrintKind.KK, SN, 3);

            Assert.Equal(DateTime.Today, Wspolne.Wartosc("produkcja", $"SELECT data_prod FROM kk_wyroby WHERE sn='{SN}'"));
            Assert.Equal(3, Wspolne.Wartosc("produkcja", $"SELECT linia FROM kk_wyroby WHERE sn='{SN}'"));
            // A KK print also writes SN into the RabSerw database's or_modernizacje row with id 1.
            Assert.Equal(SN, Wspolne.Wartosc("RabSerw", "SELECT on_sn FROM or_modernizacje WHERE id=1"));
        }

        [Fact]
        public void Tag_TELNELIX_szuka_po_tagu()
        {
            // A tag is scanned instead of SN, yet the label must equal SN's, so the tag has to
            // resolve to SN's row.
            byte[] wyslane = Drukuj(Printer.PrintKind.TZ, "TELNELIX0001");

            Assert.Equal(new metki().DajKomendeDoDrukarki(Printer.PrintKind.TZ, Dane()), wyslane);
            Assert.Equal("777", Wspolne.Wartosc("produkcja", "SELECT tz_nazwisko FROM kk_wyroby WHERE tag='TELNELIX0001'"));
        }

        [Fact]
        public void Rumunia_TZ_a_po_niej_TMP()
        {
            // Static flag, reset in finally so that later tests print ordinary labels.
            Program.rumunia = true;
            try
            {
                byte[] wyslane = Drukuj(Printer.PrintKind.TZ, SN);

                byte[] tz = new metki().DajKomendeDoDrukarki(Printer.PrintKind.TZ_Rumunia, Dane());
                // With the flag set, one TZ request sends two labels, the Rumunia TZ and then TMP,
                // concatenated.
                Assert.Equal(tz.Concat(new metki().DajKomendeDoDrukarki(Printer.PrintKind.TMP_Rumunia, Dane())), wyslane);
            }
            finally
            {
                Program.rumunia = false;
            }
        }

        [Theory]
        [InlineData("k2pay", SN, "^Q43,2")]
        [InlineData("wegry", SN, "^Q18,3")]
        [InlineData("", "ABCDEF417451", "^Q29,3")]
        public void TZ_zmienia_rodzaj_metki(string flaga, string sn, string naglowek)
        {
            // With the empty flag, the header depends only on the serial number given.
            Program.CzytajArgumenty(new[] { flaga });
            try
            {
                Assert.StartsWith(naglowek, Wspolne.Tekst(Drukuj(Printer.PrintKind.TZ, sn)));
            }
            finally
            {
                // An empty argument list clears every flag, as ProgramTests checks.
                Program.CzytajArgumenty(new string[0]);
            }
        }

        [Fact]
        public void Po_kasie_K2Pay_zwykla_kasa_ma_zwykla_TZ()
        {
            Assert.StartsWith("^Q43,2", Wspolne.Tekst(Drukuj(Printer.PrintKind.TZ, "ABCDEF413951")));

            // After a K2Pay print, SN must still get the ordinary TZ, so the header choice must
            // not carry over between prints.
            Assert.Equal(new metki().DajKomendeDoDrukarki(Printer.PrintKind.TZ, Dane()), Drukuj(Printer.PrintKind.TZ, SN));
        }

        [Fact]
        public void Tryb_testowy_nieznany_numer_konczy_komunikatem()
        {
            Program.CzytajArgumenty(new[] { "test" });
            try
            {
                // In test mode an unknown number ends in this message box instead of a print.
                Assert.Equal(new[] { "Nie ma takiego numeru seryjnego" },
                    Wspolne.Komunikaty(() => new Printer().DrukujMetke(Printer.PrintKind.TZ, "ABCDEF999991", true, 1, 0)));
            }
            finally
            {
                Program.CzytajArgumenty(new string[0]);
            }
        }

        [Fact]
        public void WeryfikujSnDoTag_porownuje_numer_tagu()
        {
            Assert.True(new Printer().WeryfikujSnDoTag("TELNELIX0001", SN));
            Assert.False(new Printer().WeryfikujSnDoTag("TELNELIX9999", SN));
        }

        [Theory]
        [InlineData(Printer.PrintKind.OP, typeof(OP), "Kasa Testowa ONLINE")]
        [InlineData(Printer.PrintKind.KK, typeof(KK), "PT/123/2020")]
        [InlineData(Printer.PrintKind.TZ, typeof(TZ), "00:11:22:33:44:55")]
        public void Podglad_pokazuje_dane_metki(Printer.PrintKind co, Type okno, string wartosc)
        {
            Form pokazane = null;
            string[] teksty = null;
            // The timer fires while DrukujMetke is still running. It records the texts of the last
            // open form and closes it, so the asserts below can read them.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                pokazane = Application.OpenForms.Cast<Form>().LastOrDefault();
                // No window yet, so keep polling.
                if (pokazane == null) return;
                t.Stop();
                teksty = pokazane.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                pokazane.Close();
            };
            t.Start();

            new Printer().DrukujMetke(co, SN, false, 1, 0);

            Assert.IsType(okno, pokazane);
            Assert.Contains(wartosc, teksty);
            Assert.Contains(SN, teksty);
        }

        [Fact]
        public void RestClient_pyta_intranet_o_firmware()
        {
            // Product 12345 accepts version 1.02 but rejects the older 0.99, and an unknown
            // product code is rejected.
            Assert.True(new RestClient().CzyFirmwareOk(12345, "1.02"));
            Assert.False(new RestClient().CzyFirmwareOk(12345, "0.99"));
            Assert.False(new RestClient().CzyFirmwareOk(99999, "1.02"));
        }
    }
}
