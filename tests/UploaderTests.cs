using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FtpUpdater against the local FTP server, which serves the build of wydrukkkitz.exe.
    /// </summary>
    public class UploaderTests
    {
        static string Exe => Path.Combine(Application.StartupPath, "wydrukkkitz.exe");

        static UploaderTests()
        {
            // Loaded before a test replaces the file in this folder.
            Assert.NotNull(typeof(LabelPrinting.Printer).Assembly);
        }

        [Fact]
        public void Bez_programu_podaje_instalator_z_listy_produkcja()
        {
            string wersja = FileVersionInfo.GetVersionInfo(typeof(LabelPrinting.Printer).Assembly.Location).FileVersion;
            Assert.Equal("wydrukkkitz_v" + wersja + ".exe", new uploader.FtpUpdater().GetVersion());
        }

        [Fact]
        public void Ta_sama_wersja_nie_wymaga_pobrania()
        {
            Assert.False(new uploader.FtpUpdater().checkVersion());
        }

        [Fact]
        public void Inna_wersja_pobiera_program_liste_i_jej_pliki()
        {
            uploader.FtpUpdater f = new uploader.FtpUpdater();
            // The tests run wydrukkkitz.exe from this folder: it is replaced, never overwritten.
            File.Delete(Exe);
            File.Copy(Path.Combine(Application.StartupPath, "Npgsql.dll"), Exe);
            foreach (string plik in new[] { "lista", "Newtonsoft.Json.dll" }) File.Delete(Path.Combine(Application.StartupPath, plik));
            Assert.True(f.checkVersion());

            // As uploader's Main before the download window: the old program is deleted first.
            File.Delete(Exe);
            f.Dowload();

            Assert.False(f.checkVersion());
            string[] lista = File.ReadAllLines(Path.Combine(Application.StartupPath, "lista"));
            Assert.Contains("Newtonsoft.Json.dll", lista);
            foreach (string plik in lista) Assert.True(File.Exists(Path.Combine(Application.StartupPath, plik)), plik);
        }

        [Fact]
        public void Nieudane_pobieranie_zostawia_program_do_przywrocenia_z_kopii()
        {
            // The update server's lista (scripts/uslugi.sh lays it out) names a file it doesn't hold.
            string listaFtp = "/srv/ftp-produkcja/produkcja/lista";
            string[] przed = File.ReadAllLines(listaFtp);
            File.Copy(Exe, Exe + ".kopia", true);
            File.AppendAllText(listaFtp, "brak.dll\n");
            try
            {
                File.Delete(Exe);
                new uploader.FtpUpdater().Dowload();

                // Without wydrukkkitz.exe uploader's Main puts wydrukkkitz.bak back and says so.
                Assert.False(File.Exists(Exe));
            }
            finally
            {
                File.WriteAllLines(listaFtp, przed);
                File.Copy(Exe + ".kopia", Exe, true);
            }
        }
    }
}
