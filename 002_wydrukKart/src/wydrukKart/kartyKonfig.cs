namespace wydrukKart
{
    /// <summary>
    /// Prints the register card: page 1 (DevicePrintout) and page 2 (CustomerPrintout).
    /// </summary>
    public class kartyKonfig
    {
        /// <param name="strona">0: cała karta</param>
        /// <param name="podglad">false: wydruk na drukarce</param>
        public void DrukujKarte(string sn, int strona, bool test, string drukarka, int gora, int lewo, bool podglad)
        {
            servis.Database.testowyPostgres = test;
            print.drukarka = drukarka;
            print.gora = gora;
            print.lewo = lewo;
            new DevicePrintout().drukuj1Strone(sn);
            new CustomerPrintout().drukuj2Strone(sn);
        }
    }
}
