/*
 * Checks the label commands that metki builds from a fixed Printer.Dane, and its byte helpers. The
 * cases cover fitting the fiscal name, the MAC rule, embedded images, the EAN check digit and code
 * page 1250.
 */
using LabelPrinting;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules that metki builds every label with.
    /// </summary>
    public class MetkiTests
    {
        static Printer.Dane Dane(string nazwaFiskalna, string mac)
        {
            return new Printer.Dane
            {
                sn = "ABCDEF123451", nazwaFiskalna = nazwaFiskalna, nazwaHandlowa = "Kasa", index = "K1", waga = "1 kg", rok = "2026",
                mf = "ABC12345678", mac = mac, imei = "", imsi = "",
                pozostale = new Printer.DanePozostale { napieciePrad = "12V,1.0A", decyzja = "PT/1", decyzjaZPT = "" }
            };
        }

        [Theory]
        [InlineData("TELNELIX K5", "AF,30,683")]
        [InlineData("TELNELIX K10 ONLINE WIFI BT", "AE,35,683")]
        [InlineData("TELNELIX K10 ONLINE EX:WiFi/BT/4G", "AD,41,683")]
        [InlineData("TELNELIX K10 ONLINE EX:WiFi/BT/4G, BL/OR, SZARA OBUDOWA", "AC,43,683")]
        public void Nazwa_fiskalna_zmniejsza_czcionke_az_sie_zmiesci(string nazwa, string pole)
        {
            Assert.Contains(pole + ",1,1,0,3," + nazwa, Wspolne.Tekst(new metki().DajKomendeDoDrukarki(Printer.PrintKind.KK, Dane(nazwa, "00:00:00:00:00:00"))));
        }

        [Fact]
        public void Zerowy_MAC_nie_jest_drukowany()
        {
            // A MAC of all zeros leaves out the whole ETH MAC line, while any other MAC is printed
            // after the caption.
            Assert.DoesNotContain("ETH MAC", Wspolne.Tekst(new metki().DajKomendeDoDrukarki(Printer.PrintKind.TZ, Dane("K5", "00:00:00:00:00:00"))));
            Assert.Contains("ETH MAC:00:11:22:33:44:55", Wspolne.Tekst(new metki().DajKomendeDoDrukarki(Printer.PrintKind.TZ, Dane("K5", "00:11:22:33:44:55"))));
        }

        [Fact]
        public void ZrobEZPL_wstawia_obrazy_jako_bajty()
        {
            // Hex between the image markers becomes raw bytes (0A, FF, 00). The text around it is
            // encoded in 1250, so Ę becomes 0xCA.
            Assert.Equal(new byte[] { 0x41, 0x0A, 0xFF, 0xCA, 0x00, 0x42 },
                new metki().ZrobEZPL("A<IMAGE_START>0AFF<IMAGE_STOP>Ę<IMAGE_START>00<IMAGE_STOP>B"));
        }

        [Theory]
        [InlineData("123", 6)]
        [InlineData("590123412345", 7)]
        [InlineData("000000000000", 0)]
        public void Cyfra_kontrolna_EAN(string ean, int cyfra)
        {
            // The expected digits follow the EAN rule. For 123, the weights 3, 1, 3 from the right
            // give 14, and 10 − 4 = 6. All zeros give 0, not 10.
            Assert.Equal(cyfra, metki.GetControlDigitEAN(ean));
        }

        [Fact]
        public void Tekst_w_stronie_kodowej_1250()
        {
            Assert.Equal(new byte[] { 0xCA, 0xA5, 0xD3, 0x9C }, metki.UnicodeToWin("ĘĄÓś"));
        }
    }
}
