/*
 * Drives the kit-assembly screen. An order number loads its template of components into dgKK, and
 * scanned serials are matched to template rows. A complete kit prints an EAN label and saves the
 * product with its components; a refused component shows one message and saves nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LabelPrinting;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The kit-assembly screen, driven through its own handlers.
    /// </summary>
    public class GalnovanTests : IDisposable
    {
        readonly Galnovan okno = new Galnovan { PrinterPort = 1 };

        public GalnovanTests()
        {
            Logowanie.user = "777";
            okno.Show();
        }

        public void Dispose()
        {
            okno.Close();
        }

        [Fact]
        public void Komplet_drukuje_EAN_i_zapisuje_wyrob_z_podzespolami()
        {
            DataGridView dg = Wspolne.Pole<DataGridView>(okno, "dgKK");
            Wspolne.Wpisz(okno, "tbZlecenie", "123456");
            Assert.Equal(2, dg.Rows.Count);

            Wspolne.Wpisz(okno, "tbSN", "ZS12:34");
            // Only the row that the scanned serial fits is coloured green.
            Assert.Equal(new[] { Color.Empty, Color.FromArgb(50, 200, 50) }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor));
            Thread.Sleep(1100);
            byte[] wyslane = Wspolne.Wyslane(() => Wspolne.Wpisz(okno, "tbSN", "PL123456"));

            Assert.Contains("AD,40,24,1,1,0,0,Komplet Galnovan\r\nBE,65,64,6,15,55,0,1,0000001770018\r\n", Wspolne.Tekst(wyslane));
            // string_agg orders by lp, so PL123456, though scanned last, is expected first.
            Assert.Equal("PL123456|ZS12:34", Wspolne.Wartosc("produkcja", "SELECT string_agg(p.sn, '|' ORDER BY p.lp) FROM kk_podzespoly p " +
                "JOIN kk_wyroby w ON w.id=p.id_kk_wyr WHERE w.sn='000001770018' AND w.id_pracownika='777'"));
            // Calls the tick handler directly instead of waiting for the timer. Afterwards every
            // sn cell is expected to be empty.
            Wspolne.Wywolaj(okno, "timer1_Tick", null, EventArgs.Empty);
            Assert.All(dg.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("", r.Cells["sn"].Value));
        }

        [Fact]
        public void Odrzucony_podzespol_cofa_zapis_i_mowi_o_tym()
        {
            // The template of order 654321 has a component without a station, which kk_podzespoly refuses.
            Wspolne.Wpisz(okno, "tbZlecenie", "654321");

            List<string> komunikaty = Wspolne.Komunikaty(() => Wspolne.Wpisz(okno, "tbSN", "PL654321"));

            Assert.StartsWith("Nie zapisano kompletu w bazie!", Assert.Single(komunikaty));
            // count(*) returns bigint, which is read as long. Zero rows shows that the product row
            // was rolled back along with the refused component.
            Assert.Equal(0L, Wspolne.Wartosc("produkcja", "SELECT count(*) FROM kk_wyroby WHERE kod_wyr=77002"));
        }

        [Fact]
        public void SprawdzMaske_porownuje_znak_po_znaku()
        {
            TextBox tbSN = Wspolne.Pole<TextBox>(okno, "tbSN");
            // Sets the serial box and then calls the private SprawdzMaske through reflection,
            // because the method reads the code from tbSN.
            Func<string, string, bool> pasuje = (kod, maska) => { tbSN.Text = kod; return (bool)Wspolne.Wywolaj(okno, "SprawdzMaske", maska); };

            // These cases expect the following. Surrounding spaces are trimmed and the lengths
            // must be equal. '_' takes '1' and '-' but not '.'. Other mask characters must match
            // exactly, so ':' does not accept '-'.
            Assert.True(pasuje(" AB1- ", "AB__"));
            Assert.False(pasuje("AB1", "AB__"));
            Assert.False(pasuje("AB1.", "AB__"));
            Assert.False(pasuje("AC12", "AB__"));
            Assert.False(pasuje("AB1-2", "AB1:2"));
        }
    }
}
