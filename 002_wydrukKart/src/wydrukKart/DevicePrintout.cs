/*
 * Builds and prints the device page of the register form. The model name, formatted serial number,
 * confirmation number and unique number come from the device record. A fixed block of producer or
 * importer lines follows, then framed empty sections for the seller, the service provider, the
 * place of use and the tax office. The device lookup runs first and ends the method when it yields
 * null. All cells then go into one print.Report handed to pr.Go.
 */
using sql;
using System.Collections.Generic;
using System.Drawing;

namespace wydrukKart
{
    public class DevicePrintout
    {
        /// <summary>
        /// sn is used twice: as the lookup key, and in its formatted form as the printed serial
        /// number.
        /// </summary>
        public void drukuj1Strone(string sn)
        {
            print pr = new print();
            print.Report r = new print.Report();
            // lMargin is assigned on the type, not on pr. The value 40 therefore stays in effect
            // for any later report.
            print.lMargin = 40;
            // sn needs at least 11 characters, or Substring throws. Characters after the eleventh
            // are dropped: "12345678901" is printed as "123456-78901".
            string nr = sn.Substring(0, 6) + "-" + sn.Substring(6, 5);

            // The record supplies fiskalnaNazwa, decyzja and mf for three of the four value cells
            // in the top rows. The fourth value cell holds nr.
            sql.urzadzenie.dane d = new sql.urzadzenie().DajDaneUrzadzenia(sn, true);
            // A missing device record stops the method before anything is printed.
            if (d == null) return;

            // f is used for labels, fb for section titles, and the 8-point f1 for the data values
            // and the producer lines.
            Font f = new Font("Times New Roman", 9);
            Font fb = new Font("Times New Roman", 9, FontStyle.Bold);
            Font f1 = new Font("Times New Roman", 8);

            // Labels take the left 43 units and values the right 85, for a total width of 128.
            // Sections run as follows: title 0–10, four 10-high data rows 10–50, producer 50–65,
            // seller 65–90, service 90–115, place of use 115–140 and tax office 140–181. Each
            // title band is 5 high. In the four data rows, the text cells carry Style.Border
            // themselves. Elsewhere the labels use Style.None under separate empty framed cells.
            // The place-of-use labels are 7, 7 and 6 high, which fills exactly the 20-high box.
            r.TextCell.AddRange(new List<print.TextCell>()
            {
                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,0,128,10),print.Style.Border),

                new print.TextCell("DANE O KASIE REJESTRUJĄCEJ",fb,print.Align.center,new print.SquareCell(0,0,128,5),print.Style.None),
                new print.TextCell("(WYPEŁNIA PRODUCENT KRAJOWY LUB IMPORTER)",f,print.Align.center,new print.SquareCell(0,5,128,5),print.Style.None),

                new print.TextCell("MODEL/TYP*",f,print.Align.left,new print.SquareCell(0,10,43,10),print.Style.Border),

                new print.TextCell("NUMER FABRYCZNY",f,print.Align.left,new print.SquareCell(0,20,43,10),print.Style.Border),

                new print.TextCell("NUMER POTWIERDZENIA",f,print.Align.left,new print.SquareCell(0,30,43,10),print.Style.Border),

                new print.TextCell("NUMER UNIKATOWY",f,print.Align.left,new print.SquareCell(0,40,43,10),print.Style.Border),

                new print.TextCell(d.fiskalnaNazwa,f1,print.Align.center,new print.SquareCell(43,10,85,10),print.Style.Border),
                new print.TextCell(nr,f1,print.Align.center,new print.SquareCell(43,20,85,10),print.Style.Border),
                new print.TextCell(d.decyzja,f1,print.Align.center,new print.SquareCell(43,30,85,10),print.Style.Border),
                new print.TextCell(d.mf,f1,print.Align.center,new print.SquareCell(43,40,85,10),print.Style.Border),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,50,43,15),print.Style.Border),

                new print.TextCell("NAZWA I ADRES",f,print.Align.left,new print.SquareCell(0,50,43,5),print.Style.None),
                new print.TextCell("PRODUCENTA KRAJOWEGO",f,print.Align.left,new print.SquareCell(0,55,43,5),print.Style.None),
                new print.TextCell("LUB IMPORTERA",f,print.Align.left,new print.SquareCell(0,60,43,5),print.Style.None),

                new print.TextCell("ZAKŁADY URZĄDZEŃ KOMPUTEROWYCH",f1,print.Align.center,new print.SquareCell(43,50,85,5),print.Style.None),
                new print.TextCell("TELNELIX S.A.",f1,print.Align.center,new print.SquareCell(43,55,85,5),print.Style.None),
                new print.TextCell("UL. PRZYKŁADOWA 1, 00-001 MIASTO", f1, print.Align.center,new print.SquareCell(43,60,85,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,50,85,15),print.Style.Border),

                new print.TextCell("DANE O SPRZEDAWCY KASY (WYPEŁNIA SPRZEDAWCA)",fb,print.Align.center,new print.SquareCell(0,65,128,5),print.Style.Border),

                new print.TextCell("NAZWA I ADRES",f,print.Align.left,new print.SquareCell(0,70,43,10),  print.Style.None),
                new print.TextCell("SPRZEDAWCY KASY",f,print.Align.left,new print.SquareCell(0,80,43,10),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,70,43,20),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,70,85,20),print.Style.Border),

                new print.TextCell("DANE O PROWADZĄCYM SERWIS KAS (WYPEŁNIA SERWISANT KASY)",fb,print.Align.center,new print.SquareCell(0,90,128,5),print.Style.Border),

                new print.TextCell("NAZWA I ADRES",f,print.Align.left,new print.SquareCell(0,95,43,10),print.Style.None),
                new print.TextCell("PROWADZĄCEGO SERWIS",f,print.Align.left,new print.SquareCell(0,105,43,10),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,95,43,20),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,95,85,20),print.Style.Border),

                new print.TextCell("MIEJSCE UŻYTKOWANIA KASY (WYPEŁNIA UŻYTKOWNIK KASY)",fb,print.Align.center,new print.SquareCell(0,115,128,5),print.Style.Border),

                new print.TextCell("ADRES MIEJSCA",f,print.Align.left,new print.SquareCell(0,120,43,7),print.Style.None),
                new print.TextCell("W KTÓRYM KASA",f,print.Align.left,new print.SquareCell(0,127,43,7),print.Style.None),
                new print.TextCell("JEST UŻYTKOWANA",f,print.Align.left,new print.SquareCell(0,134,43,6),print.Style.None),

                new print.TextCell("",f, print.Align.center,new print.SquareCell(0,120,43,20),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,120,85,20),print.Style.Border),

                new print.TextCell("DANE DLA URZĘDU SKARBOWEGO (WYPEŁNIA URZĄD SKARBOWY)",fb,print.Align.center,new print.SquareCell(0,140,128,5),print.Style.Border),

                new print.TextCell("NUMER EWIDENCYJNY",f,print.Align.left,new print.SquareCell(0,145,43,5),print.Style.None),
                new print.TextCell("KASY",f,print.Align.left,new print.SquareCell(0,150,43,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,145,43,10),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,145,85,10),print.Style.Border),

                new print.TextCell("SPOSÓB UŻYTKOWANIA",f,print.Align.left,new print.SquareCell(0,155,43,5),print.Style.None),
                new print.TextCell("KASY",f,print.Align.left,new print.SquareCell(0,160,43,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,155,43,10),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,155,85,10),print.Style.Border),

                new print.TextCell("PIECZĘĆ URZĘDU",f,print.Align.left,new print.SquareCell(0,165,43,8),print.Style.None),
                new print.TextCell("SKARBOWEGO",f,print.Align.left,new print.SquareCell(0,170,43,8),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,165,43,16),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(43,165,85,16),print.Style.Border)

            });

            // The report is handed over only once every cell has been added.
            pr.Go(r);
        }
    }
}
