/*
 * Builds and sends to the printer the form page about the register's user. The owner's address and
 * tax number come from the customer record for the given serial number. Below them are empty
 * framed boxes for the owner's signature, the entry into fiscal mode and the seal confirmation.
 * The customer lookup runs first and ends the method when it yields null. Otherwise every cell
 * goes into one print.Report, which pr.Go receives. Labels and their frames are separate cells
 * sharing a rectangle, so a layout change has to move both.
 */
using sql;
using System.Collections.Generic;
using System.Drawing;

namespace wydrukKart
{
    public class CustomerPrintout
    {
        /// <summary>
        /// Only two cells carry data: d.adres fills the address box and d.nip fills the
        /// taxpayer-number box. Every other cell is a fixed label or an empty frame.
        /// </summary>
        public void drukuj2Strone(string sn)
        {
            print pr = new print();
            print.Report r = new print.Report();
            // lMargin is set through the type rather than through pr. The value 40 therefore
            // applies to every report built afterwards until something assigns it again.
            print.lMargin = 40;
            // sn needs at least 11 characters, or Substring throws before the lookup runs. For
            // example, "12345678901" becomes "123456-78901".
            string nr = sn.Substring(0, 6) + "-" + sn.Substring(6, 5);

            sql.klient k = new sql.klient();
            // The same sn serves as the key for the customer lookup.
            sql.klient.dane d = k.DajKlienta(sn);
            // A null record means nothing is printed at all.
            if (d == null) return;

            // fb is used for the two section titles and f for every label and value.
            Font f = new Font("Times New Roman", 9);
            Font fb = new Font("Times New Roman", 9, FontStyle.Bold);
            Font f1 = new Font("Times New Roman", 8);

            // The page is 128 units wide. In the top half, labels take the left 36 units and
            // values the right 92. Rows run as follows: title 0–10, address 10–40, tax number
            // 40–55, signature 55–85, and installation title 85–95. The installation part is split
            // into three columns of 30, 40 and 58, which sum to 128. Its headings sit at 95–105
            // and the empty entry boxes at 105–135. Two seal-confirmation boxes of 70 and 58 then
            // run from 135 to 190. Multi-line labels are stacked in 5- or 10-unit rows inside one
            // frame.
            r.TextCell.AddRange(new List<print.TextCell>()
            {
                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,0,128,10),print.Style.Border),

                new print.TextCell("INFORMACJE DOTYCZĄCE UŻYTKOWNIKA KASY",fb,print.Align.center,new print.SquareCell(0,0,128,5),print.Style.None),
                new print.TextCell("(WYPEŁNIA UŻYTKOWNIK KASY)",f,print.Align.center,new print.SquareCell(0,5,128,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,10,36,30),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(36,10,92,30),print.Style.Border),

                new print.TextCell("ADRES WŁAŚCICIELA",f,print.Align.left,new print.SquareCell(0,10,36,10),print.Style.None),

                new print.TextCell("KASY REJESTRUJĄCEJ,",f,print.Align.left,new print.SquareCell(0,20,36,10),print.Style.None),

                new print.TextCell("SIEDZIBA FIRMY",f,print.Align.left,new print.SquareCell(0,30,36,10),print.Style.None),

                new print.TextCell(d.adres,f,print.Align.center,new print.SquareCell(36,10,92,30),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,40,36,15),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(36,40,92,15),print.Style.Border),

                new print.TextCell("NUMER",f,print.Align.left,new print.SquareCell(0,40,36,5),print.Style.None),

                new print.TextCell("IDENTYFIKACYJNY",f,print.Align.left,new print.SquareCell(0,45,36,5),print.Style.None),

                new print.TextCell("PODATNIKA",f,print.Align.left,new print.SquareCell(0,50,36,5),print.Style.None),

                new print.TextCell(d.nip, f,print.Align.center,new print.SquareCell(36,40,92,15),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,55,36,30),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(36,55,92,30),print.Style.Border),

                new print.TextCell("DATA, PODPIS",f,print.Align.left,new print.SquareCell(0,55,36,10),print.Style.None),

                new print.TextCell("WŁAŚCICIELA,",f,print.Align.left,new print.SquareCell(0,65,36,10),print.Style.None),

                new print.TextCell("PIECZĘĆ FIRMOWA",f,print.Align.left,new print.SquareCell(0,75,65,10),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,85,128,10),print.Style.Border),

                new print.TextCell("INSTALACJA KASY REJESTRUJĄCEJ",fb,print.Align.center,new print.SquareCell(0,85,128,5),print.Style.None),
                new print.TextCell("(WPROWADZENIE W TRYB FISKALNY)", f, print.Align.center,new print.SquareCell(0,90,128,5),print.Style.None),

                new print.TextCell("DATA GODZINA", f, print.Align.center, new print.SquareCell(0, 95, 30, 10), print.Style.Border),
                new print.TextCell("STAN LICZNIKA",f,print.Align.center,new print.SquareCell(30,95,40,5),print.Style.None),

                new print.TextCell("NIEFISKALNEGO",f,print.Align.center,new print.SquareCell(30,100,40,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(30,95,40,10),print.Style.Border),

                new print.TextCell("PODPIS I PIECZĘĆ PROWADZĄCEGO",f,print.Align.center,new print.SquareCell(70,95,58,5),print.Style.None),

                new print.TextCell("SERWIS KAS",f,print.Align.center,new print.SquareCell(70,100,58,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(70,95,58,10),print.Style.Border),

                new print.TextCell("", f, print.Align.center, new print.SquareCell(0, 105, 30, 30), print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(30,105,40,30),print.Style.Border),
                new print.TextCell("",f,print.Align.center,new print.SquareCell(70,105,58,30),print.Style.Border),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(0,135,70,55),print.Style.Border),

                new print.TextCell("POTWIERDZENIE CAŁOSCI PLOMB",f,print.Align.center,new print.SquareCell(0,135,70,5),print.Style.None),

                new print.TextCell("KASY REJESTRUJĄCEJ PRZEZ WŁAŚCICIELA,",f,print.Align.center,new print.SquareCell(0,140,70,5),print.Style.None),
                new print.TextCell("UŻYTKOWNIKA KASY REJESTRUJĄCEJ",f,print.Align.center,new print.SquareCell(0,145,70,5),print.Style.None),

                new print.TextCell("",f,print.Align.center,new print.SquareCell(70,135,58,55),print.Style.Border),

                new print.TextCell("DATA, PODPIS, PIECZĘĆ",f,print.Align.center,new print.SquareCell(70,135,58,5),print.Style.None),

                new print.TextCell("WŁAŚCICIELA, UŻYTKOWNIKA",f,print.Align.center,new print.SquareCell(70,140,58,5),print.Style.None),
                new print.TextCell("KASY REJESTRUJĄCEJ",f,print.Align.center,new print.SquareCell(70,145,58,5),print.Style.None),

            });

            // Go is called only after every cell is in r.
            pr.Go(r);

        }
    }
}
