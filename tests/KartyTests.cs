/*
 * Checks, against the test databases, that servis.Database reports errors as return values. It
 * also checks that the sql classes read a register's owner and its model data by serial.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the register card rests on: servis.Database and the sql classes on serwis_nowy.
    /// </summary>
    public class KartyTests
    {
        [Fact]
        public void Database_odpowiada_na_bledy_wartosciami()
        {
            servis.Database db = new servis.Database();
            Assert.True(db.OpenDB());
            try
            {
                // A failing insert and an update on a missing table both return -1 instead of
                // throwing.
                Assert.Equal(-1, db.SQLCmd("INSERT INTO kasy (sn) VALUES ('ABCDEF543211')"));
                Assert.Equal(-1, db.SQLCmd("UPDATE brak_tabeli SET x=1"));
                Assert.Null(db.GetValueSQL("SELECT x FROM brak_tabeli"));
                // A count query always returns one row, so SqlExist being false for a zero count
                // shows that it reads the value and not just whether a row came back.
                Assert.True(db.SqlExist("SELECT count(*) FROM kasy"));
                Assert.False(db.SqlExist("SELECT count(*) FROM kasy WHERE sn='brak'"));
            }
            finally
            {
                db.CloseConnectionDB();
            }
        }

        [Fact]
        public void Tryb_testowy_zamienia_serwis_nowy_na_serwis_test()
        {
            servis.Database.testowyPostgres = true;
            try
            {
                Assert.Contains("Database=serwis_test;", servis.Database.GetConnectionStr("serwis_nowy"));
                Assert.Contains("Database=produkcja;", servis.Database.GetConnectionStr("produkcja"));
            }
            finally
            {
                // testowyPostgres is static, so it is reset even when an assertion fails;
                // otherwise later tests would read serwis_test.
                servis.Database.testowyPostgres = false;
            }
        }

        [Fact]
        public void DajKlienta_wlasciciel_kasy()
        {
            sql.klient.dane d = new sql.klient().DajKlienta("ABCDEF543211");

            Assert.Equal("Sklep Przykładowy, ul. Testowa 2, 00-002 Miasto", d.adres);
            Assert.Equal("1234567890", d.nip);
            Assert.Null(new sql.klient().DajKlienta("ABCDEF000000"));
        }

        [Fact]
        public void DajDaneUrzadzenia_model_zatwierdzenie_i_numer_unikatowy()
        {
            sql.urzadzenie.dane d = new sql.urzadzenie().DajDaneUrzadzenia("ABCDEF543211", true);

            Assert.Equal("TELNELIX K5", d.fiskalnaNazwa);
            Assert.Equal("ZT/1/2020", d.decyzja);
            Assert.Equal("ABC00000001", d.mf);
            // The product code is characters 6 to 10. ABCDEF543211 gives 54321, and ABCDEF000000
            // gives 0, which matches no row, so the result is null.
            Assert.Null(new sql.urzadzenie().DajDaneUrzadzenia("ABCDEF000000", true));
        }
    }
}
