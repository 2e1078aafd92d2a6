/*
 * Drives the battery screen against a test database and captures the printer output. Each test
 * gets a new form, shown with worker 777, and types an order, a material number and serials. It
 * then checks the bytes sent and the rows written to produkcja.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LabelPrinting;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The battery screen, driven through its own handlers.
    /// </summary>
    public class AkumulatorTests : IDisposable
    {
        readonly Akumulator okno = new Akumulator { ComPort = 1 };

        public AkumulatorTests()
        {
            // The screen writes this number as the user on saved rows, so the queries below expect
            // 777.
            Logowanie.user = "777";
            okno.Show();
        }

        public void Dispose()
        {
            okno.Close();
        }

        [Fact]
        public void Zestaw_bez_ladowarki_drukuje_EAN_300dpi_i_zapisuje_palete()
        {
            Wspolne.Pole<CheckBox>(okno, "cb600dpi").Checked = false;
            Wspolne.Wpisz(okno, "tbZlecenie", "ZL300");
            Wspolne.Wpisz(okno, "tbIndeks", "AKU0000000002");
            Assert.Equal("88002", Wspolne.Pole<TextBox>(okno, "tbKod").Text);

            // Without a charger, the label goes out on the battery serial alone.
            byte[] wyslane = Wspolne.Wyslane(() => Wspolne.Wpisz(okno, "tbAkuSN", "AKU-SN-0002"));

            // The 600 dpi test expects ^H19 at this point, where this one expects ^H8.
            Assert.StartsWith("^Q7,2\r\n^W30\r\n^H8\r\n", Wspolne.Tekst(wyslane));
            Assert.Contains("BE,26,35,3,8,27,0,1,0000200880020\r\n", Wspolne.Tekst(wyslane));
            Assert.Equal(200, Wspolne.Wartosc("produkcja", "SELECT ostatni_prefiks FROM sn_start_prefiks WHERE kod_wyrobu=88002"));
            Assert.Equal("000200880020|ZL300|AKU0000000002|777|" + DateTime.Today.ToString("yyyy-MM-dd"), Wspolne.Wartosc("produkcja",
                "SELECT concat_ws('|', sn_zespolu, nr_zlecenia_sap, indeks_zespolu, nr_uzytkownika, data_produkcji) FROM palety_sn WHERE sn='AKU-SN-0002'"));
        }

        [Fact]
        public void Bez_wydruku_akumulator_nie_jest_zapisany()
        {
            const string zapisany = "SELECT concat_ws('|', sn_zespolu, indeks_zespolu) FROM palety_sn WHERE sn='AKU-SN-0002'";
            // The value is compared with what was there before, not with an empty result, because
            // another test in this class may already have saved AKU-SN-0002 and xUnit doesn't fix
            // the order of tests.
            object przed = Wspolne.Wartosc("produkcja", zapisany);
            Wspolne.Wpisz(okno, "tbZlecenie", "ZL300");
            Wspolne.Wpisz(okno, "tbIndeks", "AKU0000000002");
            // The material number changed without Enter to one that SAP doesn't know.
            Wspolne.Pole<TextBox>(okno, "tbIndeks").Text = "AKU0000000099";

            Assert.Equal(new[] { "Nie ma takiego numeru materiału w SAP!" }, Wspolne.Komunikaty(() => Wspolne.Wpisz(okno, "tbAkuSN", "AKU-SN-0002")));
            Assert.Equal(przed, Wspolne.Wartosc("produkcja", zapisany));
        }

        [Fact]
        public void Zestaw_z_ladowarka_drukuje_600dpi_i_pamieta_wybor()
        {
            Wspolne.Pole<CheckBox>(okno, "cb600dpi").Checked = true;
            Wspolne.Wpisz(okno, "tbZlecenie", "ZL600");
            Wspolne.Wpisz(okno, "tbIndeks", "AKU0000000001");
            Wspolne.Wpisz(okno, "tbAkuSN", "AKU-SN-0001");

            // With a charger, the label is captured on the charger serial, which is entered after
            // the battery serial.
            byte[] wyslane = Wspolne.Wyslane(() => Wspolne.Wpisz(okno, "tbLadSN", "123-1234567-ABCDEFGHIJ-123"));

            Assert.Contains("^H19\r\n", Wspolne.Tekst(wyslane));
            Assert.Contains("BE,65,64,6,15,55,0,1,0000100880014\r\n", Wspolne.Tekst(wyslane));
            Assert.Equal("123-1234567-ABCDEFGHIJ-123", Wspolne.Wartosc("produkcja", "SELECT sn_ladowarki FROM palety_sn WHERE sn='AKU-SN-0001'"));
            // Closing the form writes the 600 dpi choice as the first line of aku_konfig.txt.
            okno.Close();
            Assert.Equal("True", File.ReadAllLines("aku_konfig.txt")[0]);
        }
    }
}
