/*
 * Looks up the customer for a device serial number and, if one is found, fills a print.Report with
 * the title band and left-hand labels of the form section about the register's user. Each piece is
 * a positioned text cell.
 */
using sql;
using System.Collections.Generic;
using System.Drawing;

namespace wydrukKart
{
    public class CustomerPartPrintout
    {
        public void drukuj3Strone(string sn)
        {
            print pr = new print(0);
            print.Report r = new print.Report();
            print.lMargin = 40;
            // sn must be at least 11 characters long, or Substring throws. Characters after the
            // eleventh are dropped, so "12345678901" gives "123456-78901".
            string nr = sn.Substring(0, 6) + "-" + sn.Substring(6, 5);

            sql.klient k = new sql.klient();
            sql.klient.dane d = k.DajKlienta(sn);
            // When no customer matches sn, the method returns before any cell is created.
            if (d == null) return;

            Font f = new Font("Times New Roman", 9);
            Font fb = new Font("Times New Roman", 9, FontStyle.Bold);
            Font f1 = new Font("Times New Roman", 8);

            // SquareCell values act as x, y, width and height. The stacking shows it: the title at
            // (0,0,128,5) sits above the subtitle at (0,5,128,5), inside the 10-high frame at
            // (0,0,128,10). Frames are separate cells with empty text and Style.Border, drawn over
            // the same rectangles as their labels.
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

            });

        }
    }
}
