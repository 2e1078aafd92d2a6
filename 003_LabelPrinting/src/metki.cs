/*
 * Builds printer command text for product and fiscal-device labels and converts it to the bytes
 * sent to the printer. DajKomendeDoDrukarki takes a label kind and a data record and can first
 * overwrite the record with fixed regional values. It then measures text with WinForms to choose
 * font codes and positions, and a switch assembles the command text for one layout. Both command
 * builders finish in ZrobEZPL, which encodes the text as Windows-1250 through UnicodeToWin and
 * turns hex runs between image markers into raw bytes. GetControlDigitEAN is a standalone
 * check-digit helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LabelPrinting
{
    /// <summary>
    /// Keeps no per-call state. Each method builds its result from its arguments and static flags
    /// read elsewhere, so one instance can serve many calls. The two instance fields at the end
    /// hold hex text only.
    /// </summary>
    class metki
    {
        /// <summary>
        /// Returns the encoded command for one label of kind co. The steps run in order: apply
        /// regional overrides to dane, merge the decision texts, measure text to get positions and
        /// font codes, pick the caption language, then fill the layout chosen by co. Measurements
        /// and captions are computed for every kind, even when the chosen layout does not use them.
        /// </summary>
        public byte[] DajKomendeDoDrukarki(Printer.PrintKind co, Printer.Dane dane)
        {
            string cmd = "";
            string etykiety = "";
            string pole1 = "";
            string suf = "8";
            string pre = "29";
            if (Printer.K2PayEnabled)
            {
                etykiety = "I";
                pole1 = "Le,24,256,337,330\r\nLe,502,200,641,333\r\n";
                suf = "3";
                pre = "44";
            }
            // When Program.rumunia is set, the record's names, numbers, weight, MAC and year are
            // replaced with fixed values, whatever the caller passed, and this happens for every
            // label kind. The try/catch covers only the two writes through dane.pozostale. If one
            // of them throws, the exception is dropped and the assignments made before it stay in
            // place.
            if (Program.rumunia)
            {
                dane.nazwaFiskalna = "TELNELIX K10 ONLINE RO, EX:WiFi/BT, BL/OR";
                dane.nazwaHandlowa = dane.nazwaFiskalna;
                dane.sn = "002738411967";
                dane.mf = "EZ0000000001";
                dane.index = "K1ROBWE00020";
                dane.waga = "1.2kg";
                dane.mac = "00:00:00:00:00:00";
                dane.rok = "2020";
                try
                {
                    dane.pozostale.decyzja = "123 01.01.2020";
                    dane.pozostale.napieciePrad = "12V,1.0A";
                }
                catch { }
            }
            // Works like the Romanian block, with fixed Kenyan values. It runs second, so if both
            // flags are set, these values overwrite the Romanian ones field by field.
            if (Program.kenia)
            {
                dane.nazwaHandlowa = "TELNELIX K10 KE, EX/4G:WiFi/BT, BL/OR";
                dane.nazwaFiskalna = "TELNELIX K10 KE, EX/4G:WiFi/BT, BL/OR";
                dane.sn = "002738411967";
                dane.mf = "KRAMWELZ201909123456";
                dane.index = "K1K000000020";
                dane.waga = "1.2kg";
                dane.mac = "00:00:00:00:00:00";
                dane.rok = "2020";
                try
                {
                    dane.pozostale.decyzja = "KRA/ETR/08082014/20167A";
                    dane.pozostale.napieciePrad = "12V,1.0A";
                }
                catch { }

            }
            // Joins the two decision numbers as "first ; second", trimming each one. For example,
            // "123 01.01.2020" and " ABC " give "123 01.01.2020 ; ABC". When decyzjaZPT is null or
            // empty, decyzja is left untrimmed and unchanged.
            if (!String.IsNullOrEmpty(dane.pozostale.decyzjaZPT))
                dane.pozostale.decyzja = string.Format("{0} ; {1}", dane.pozostale.decyzja.Trim(), dane.pozostale.decyzjaZPT.Trim());

            // Stays 0 if the measurement below throws. The layouts that use it then draw the
            // decision text at x=0, or at 7 for the Kenyan captions.
            int decyzjaX = 0;
            try
            {
                // Measures the rendered pixel width of the decision text in 15-point Arial. The
                // width is used only to centre the text, not to choose a font.
                int szerokoscDecyzji = System.Windows.Forms.TextRenderer.MeasureText(dane.pozostale.decyzja, new System.Drawing.Font("arial", 15)).Width;
                // Centres the decision text in a 287-wide span that starts at x=352. That is the
                // span of the rectangle R352,14,639,77 drawn in the TZ layouts (639−352=287).
                // Example: a width of 187 gives (287−187)/2=50, so decyzjaX=402. Text wider than
                // 287 gives a negative shift, for example a width of 300 gives −6 and
                // decyzjaX=346, so the text starts left of the rectangle.
                int legalLIFT = (287 - szerokoscDecyzji) / 2;
                decyzjaX = 352 + legalLIFT;
            }
            catch { }

            
            // Chooses the font code and vertical position for the fiscal name in the KK layout.
            // The code steps down from AF (measured at 37-point Arial) to AE (30-point) to AD
            // (25-point) while the width exceeds 671, and each step moves nazwaY down. Example:
            // 700 at 37 points and 600 at 30 points gives AE with nazwaY=35.
            String FONT_N = "AF";
            int nazwaY = 30;
            int szerokoscNazwy = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaFiskalna, new System.Drawing.Font("arial", 37)).Width;
            if (szerokoscNazwy > 671)
            {
                FONT_N = "AE";
                nazwaY += 5;
                szerokoscNazwy = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaFiskalna, new System.Drawing.Font("arial", 30)).Width;
                if (szerokoscNazwy > 671)
                {
                    FONT_N = "AD";
                    nazwaY += 6;
                    szerokoscNazwy = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaFiskalna, new System.Drawing.Font("arial", 25)).Width;
                    if (szerokoscNazwy > 671)
                    {
                        // Reached when the 25-point width still exceeds 671. AC is chosen without
                        // measuring again, so a very long name can still overflow at this smallest
                        // step.
                        nazwaY += 2;
                        FONT_N = "AC";
                    }
                }
            }
            // Works the same way for the fiscal name in the TZ layouts, with a limit of 652. AD is
            // measured at 25 points and AC at 21 points, and AB is the fallback. Each step adds 3
            // to nazwaHFY, so the outcomes are AD at 112, AC at 115 and AB at 118.
            String FONT_NHF = "AD";
            int nazwaHFY = 112;
            // Overwrites the width left by the KK ladder above. Only FONT_N and nazwaY carry that
            // result forward.
            szerokoscNazwy = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaFiskalna, new System.Drawing.Font("arial", 25)).Width;
            if (szerokoscNazwy > 652)
            {
                nazwaHFY += 3;
                FONT_NHF = "AC";
                szerokoscNazwy = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaFiskalna, new System.Drawing.Font("arial", 21)).Width;
                if (szerokoscNazwy > 652)
                {
                    nazwaHFY += 3;
                    FONT_NHF = "AB";
                }
            }




            // Chooses the font for the trade name in the OP layout, with a limit of 1131. AG is
            // measured at 50 points and AF at 37 points, and AE is the fallback. nazwaHY goes from
            // 16 to 36 to 46 as the font shrinks. This ladder measures nazwaHandlowa, while the
            // two above measure nazwaFiskalna.
            String FONT_H = "AG";
            int nazwaHY = 16;
            int szerokoscNazwaH = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaHandlowa, new System.Drawing.Font("arial", 50)).Width;
            if (szerokoscNazwaH > 1131)
            {
                nazwaHY += 20;
                FONT_H = "AF";
                szerokoscNazwaH = System.Windows.Forms.TextRenderer.MeasureText(dane.nazwaHandlowa, new System.Drawing.Font("arial", 37)).Width;
                if (szerokoscNazwaH > 1131)
                {
                    nazwaHY += 10;
                    FONT_H = "AE";
                }
            }

            // Builds the same MAC line at two positions. mac1 is placed in the TZ layouts and mac2
            // in the K2Pay layout.
            string mac1 = string.Format("AB,360,82,1,1,0,0,ETH MAC:{0}\r\n", dane.mac);
            string mac2 = string.Format("AB,367,225,1,1,0,0,ETH MAC:{0}\r\n", dane.mac);
            // An all-zero MAC, which both regional overrides assign, empties both lines, so those
            // labels print no MAC row.
            if (dane.mac == "00:00:00:00:00:00")
                mac1 = "";
            if (dane.mac == "00:00:00:00:00:00")
                mac2 = "";




            // Default Polish captions and positions for the TZ group of layouts. K2Pay also uses
            // decyzja and unikat from here but writes its other two captions inline.
            string decyzja = "Nr decyzji:";
            string unikat = "Nr unikatowy:";
            string rok = "Rok prod:";
            string producent = "Nr fabryczny";
            int topY = 350;
            int topYCcompSA = 156;
            string topYF = "AE";
            // Holds the font code and both coordinates as one prefix, so the Kenyan branch can
            // change the font and the position of the year caption in a single assignment.
            string RokX = "AC,278,206";
            // The caption language follows the requested kind, not Program.rumunia. So TZ_Rumunia
            // prints Romanian captions even when no Romanian data override ran.
            if (co == Printer.PrintKind.TZ_Rumunia)
            {
                decyzja = "Aut MFP Nr:";
                unikat = "Seria aparatului:";
                rok = "An prod:";
                producent = "Numar de fabrica";
                topY = 380;
            }
            // Kenya moves the unique-number value (topY, topYCcompSA) and gives it a smaller font
            // code. It moves the year caption and shifts the centred decision text 7 to the right.
            if (co == Printer.PrintKind.TZ_Kenia)
            {
                decyzja = "License no.:";
                unikat = "Unique number:";
                rok = "YOM:";
                producent = "Factory number";
                topY = 372;
                topYCcompSA = 168;
                topYF = "AB";
                decyzjaX += 7;
                RokX = "AD,323,202";
            }

            // Exactly one case assigns cmd. A kind not listed leaves cmd empty, and ZrobEZPL then
            // returns an empty byte array.
            switch (co)
            {
                case (Printer.PrintKind.OP):
                    // Each layout opens with this block of settings commands, which ends in ^L,
                    // and closes with E. Every command in between ends in CRLF. Across layouts the
                    // block differs only in its ^Q and ^W values. Here the serial is written as
                    // "0" plus dane.sn in the linear barcode, in the text and in the 2D code. The
                    // 2D code's fixed 13 equals that length for a 12-character serial such as the
                    // override value.
                    cmd = "^Q96,5\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\n"
                            + "Dy2-me-dd\r\n"
                            + "Th:m:s\r\n"
                            + "Y525,620,Image0\r\n"
                            + "Y511,788,Image1\r\n"
                            + "Lo,94,32,97,1120\r\n"
                            + "Dy2-me-dd\r\n"
                            + "Th:m:s\r\n"
                            + string.Format("AF,112,1010,1,1,0,3,{0}\r\n", dane.index)
                            + "AE,406,953,1,1,0,3,Rok produkcji\r\n"
                            + string.Format("AE,406,699,1,1,0,3,{0}\r\n", dane.rok)
                            + "AE,458,953,1,1,0,3,Waga brutto\r\n"
                            + string.Format("AE,458,715,1,1,0,3,{0}\r\n", dane.waga)
                            + string.Format("BE,210,1043,5,12,117,3,1,0{0}\r\n", dane.sn)
                            + "Lo,382,422,393,1114\r\n"
                            + string.Format("AD,458,340,1,1,0,3,0{0}\r\n", dane.sn)
                            + "W280,308,5,2,M,8,8,13,3\r\n"
                            + string.Format("0{0}\r\n", dane.sn)
                            + string.Format("{0},{1},1110,1,1,0,3,{2}\r\n", FONT_H, nazwaHY, dane.nazwaHandlowa)
                            + "Lo,120,412,626,423\r\n"
                            + "AD,226,345,1,1,0,3,Numer fabryczny:\r\n"
                         + "E\r\n"
                        ;
                    break;
                // Romanian outer layout. It prints the trade name, index, power rating, the mf
                // number as text and as a 2D code, the decision number, year, weight, and a
                // barcode of "0"+sn. Distributor and origin lines are fixed text. The 2D code's
                // fixed 12 matches the 12-character mf value set by the Romanian override.
                case (Printer.PrintKind.OP_Rumunia):
                    cmd = "^Q96,5\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\n"
                            + "Dy2-me-dd\r\n"
                            + "Th:m:s\r\n"
                            + "Y447,505,Image0\r\n"
                            + string.Format("AD,32,1100,1,2,0,3,{0}\r\n", dane.nazwaHandlowa)
                            + "Lo,410,46,417,1094\r\n"
                            + string.Format("AG,114,1100,1,1,0,3,{0}\r\n", dane.index)
                            + "AE,180,1100,1,1,0,3,AC 220V - 230V/47-63Hz\r\n"
                            + "AE,220,1100,1,1,0,3,DC\r\n"
                            + string.Format("AE,220,1046,1,1,0,3,{0}\r\n", dane.pozostale.napieciePrad)

                            + "AC,259,900,1,1,0,3,Numar de fabrica\r\n"
                            + "Lo,114,42,121,1094\r\n"
                            + "AC,132,269,1,1,0,3,Seria aparatului \r\n"
                            + "W172,78,5,2,M,8,9,12,0\r\n"
                            + string.Format("{0}\r\n", dane.mf)
                            + string.Format("AC,368,263,1,1,0,3,{0}\r\n", dane.mf)
                           + "AC,535,287,1,1,0,3,Produs in Polonia\r\n"

                           + "AE,420,1096,1,1,0,3,Distribuitor autorizat:\r\n"
                           + "AE,464,1096,1,1,0,3,SAMPLE TRADING\r\n"
                           + "AD,552,1096,1,1,0,3,Tel: 000 000 0000\r\n"
                           + "AD,588,1096,1,1,0,3,e-mail: office@distributor-ro.example\r\n"
                           + "AE,580,618,1,1,0,3,Aut. MFP Nr\r\n"
                           + string.Format("AE,580,396,1,1,0,3,{0}\r\n", dane.pozostale.decyzja)
                           + "AD,428,347,1,1,0,3,An prod.\r\n"
                           + string.Format("AD,428,122,1,1,0,3,{0}\r\n", dane.rok)
                           + "AD,476,347,1,1,0,3,Greutate brut\r\n"
                           + string.Format("AD,476,138,1,1,0,3,{0}\r\n", dane.waga)

                           + string.Format("BE,290,1108,4,10,80,3,1,0{0}\r\n", dane.sn)
                           + "AE,505,1096,1,1,0,3,SERVICES\r\n"
                           + "E\r\n"
                            ;
                    break;
                // Kenyan outer layout, with English captions and fixed distributor lines. Unlike
                // the Romanian version, the 2D code encodes "0"+sn+"7" instead of mf, and the
                // decision text is printed one font size smaller.
                case (Printer.PrintKind.OP_Kenia):
                    cmd = "^Q96,5\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\n"
                            + "Dy2-me-dd\r\n"
                            + "Th:m:s\r\n"
                            + "Y434,536,Image0\r\n"
                            + "Y420,360,Image1\r\n"
                            + string.Format("AD,19,1116,1,2,0,3,{0}\r\n", dane.nazwaHandlowa)
                            + "Lo,388,42,395,1113\r\n"

                            + string.Format("AG,97,1116,1,1,0,3,{0}\r\n", dane.index)
                            + "AE,163,1116,1,1,0,3,AC 220V - 230V/47-63Hz\r\n"
                            + "AE,203,1118,1,1,0,3,DC\r\n"
                            + string.Format("AE,203,1047,1,1,0,3,{0}\r\n", dane.pozostale.napieciePrad)

                            + "AC,242,906,1,1,0,3,Factory number\r\n"
                            + "AC,115,266,1,1,0,3,Factory number\r\n"
                            + "W155,78,5,2,M,8,9,13,0\r\n"
                            + string.Format("0{0}7\r\n", dane.sn)
                            + string.Format("AC,528,263,1,1,0,3,Made in Poland\r\n")
                            + "AE,397,1112,1,1,0,3,Authorized distributor:\r\n"
                            + "AC,489,1112,1,1,0,3,Office 1A, Sample House\r\n"
                            + "AC,526,1112,1,1,0,3,Sample Road, Sample City\r\n"
                            + "AC,597,1112,1,1,0,3,Email: info@distributor-ke.example\r\n"

                            + "AD,574,583,1,1,0,3,License no.:\r\n"
                            + string.Format("AC,580,402,1,1,0,3,{0}\r\n", dane.pozostale.decyzja)
                            + "AD,421,328,1,1,0,3,YOM\r\n"
                            + string.Format("AD,421,122,1,1,0,3,{0}\r\n", dane.rok)
                            + "AD,469,328,1,1,0,3,Gross weight\r\n"
                            + string.Format("AD,469,138,1,1,0,3,{0}\r\n", dane.waga)

                            + string.Format("BE,273,1127,4,10,80,3,1,0{0}\r\n", dane.sn)

                            + "AC,563,1112,1,1,0,3,Tel: +000 000000000 \\ +000 000000001\r\n"
                            + "AC,452,1112,1,1,0,3,Sample Distribution Ltd\r\n"
                            + "Lo,96,42,103,1113\r\n"
                            + "E\r\n"

                            ;
                    break;
                // Hungarian outer layout, with IMEI and IMSI as text and the IMSI as a second
                // barcode. The serial is printed hyphenated from its first six and next five
                // characters, for example "12345678901" gives "123456-78901". A serial shorter
                // than 11 characters makes Substring throw.
                case (Printer.PrintKind.OP_Wegry):
                    cmd = "^Q96,3\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n"
                        + "^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"
                        + "Y272,200,Image1\r\n"
                        + "Y285,43,Image0\r\n"
                        + string.Format("AF,9,1123,1,1,0,3,{0}\r\n", dane.nazwaHandlowa)
                        + string.Format("AB,70,1125,3,3,0,3,{0}\r\n", dane.index)
                        + string.Format("AB,86,468,2,2,0,3,IMEI:\r\n")
                        + string.Format("AB,132,468,2,2,0,3,IMSI:\r\n")
                        + string.Format("AE,90,348,1,1,0,3,{0}\r\n", dane.imei)
                        + string.Format("AE,135,348,1,1,0,3,{0}\r\n", dane.imsi)
                        + string.Format("BE,188,1104,5,12,148,3,3,0{0}\r\n", dane.sn)
                        + string.Format("BU,188,466,3,8,80,3,0,{0}\r\n", dane.imsi)
                         + "Lo,66,32,71,1122\r\n"
                        + "Lo,402,28,407,1126\r\n"
                        + "AI,415,1070,1,1,0,3,Factory number:\r\n"
                        + string.Format("AF,518,886,1,2,0,3,{0}-{1}\r\n", dane.sn.Substring(0, 6), dane.sn.Substring(6, 5))
                     + "W431,253,5,2,M,8,9,13,3\r\n"
                     + string.Format("{0}-{1}\r\n", dane.sn.Substring(0, 6), dane.sn.Substring(6, 5))
                        + "E\r\n"
                        + "\r\n";
                    break;

                // The four kinds share one layout and differ only through the captions and
                // positions chosen before the switch. The decision text uses the centred decyzjaX
                // and the fiscal name uses FONT_NHF and nazwaHFY. The 2D code takes dane.mf.Length
                // in the slot where other layouts have a fixed count, so it adapts to any mf
                // length.
                case (Printer.PrintKind.TZ):
                case (Printer.PrintKind.TZ_Rumunia):
                case (Printer.PrintKind.Duplikat):
                case (Printer.PrintKind.TZ_Kenia):

                    cmd = "^Q29,2\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"
                            + "Y14,164,Image9\r\n"
                            + "Y102,160,Image4\r\n"
                            + "Y392,244,Image1-80\r\n"
                        + "R352,14,639,77,2,2\r\n"

                        + "AG,8,8,1,1,0,0,SAMPLETRON S.A.\r\n"

                        + string.Format("AB,452,18,1,1,0,0,{0}\r\n", decyzja)
                        + string.Format("AB,{0},48,1,1,0,0,{1}\r\n", decyzjaX, dane.pozostale.decyzja)
                        + "Lo,16,110,642,111\r\n"
                        + "Lo,14,152,638,153\r\n"

                        + string.Format("{0},18,{1},1,1,0,0,{2}\r\n", FONT_NHF, nazwaHFY, dane.nazwaFiskalna)
                        + string.Format("AC,180,164,1,1,0,0,{0}\r\n", unikat)
                        + string.Format("{0},{1},{2},1,1,0,0,{3}\r\n", topYF, topY, topYCcompSA, dane.mf)
                            + string.Format("{0},1,1,0,0,{1}\r\n", RokX, rok)
                            + string.Format("AD,408,202,1,1,0,0,{0}\r\n", dane.rok)
                            + string.Format("BE,24,256,3,8,50,0,1,0{0}\r\n", dane.sn)

                            +
                            string.Format("W509,204,5,2,M,8,6,{0},0\r\n", dane.mf.Length)
                            + string.Format("{0}\r\n", dane.mf)

                            + string.Format("AC,360,280,1,1,0,0,{0}\r\n", dane.pozostale.napieciePrad)
                            + "AB,16,82,1,1,0,0,ul.Przykladowa 1,00-001 Miasto POLAND\r\n"
                            + mac1
                            + string.Format("AB,126,228,1,1,0,0,{0}:\r\n", producent)
                            + "E\r\n"
                        ;
                    break;

                // Like the TZ layout, shifted by about 5 in x and 143 in y, with a narrower fixed
                // font for the fiscal name. It adds a second, shorter barcode of "0"+sn at the
                // top. The year and factory-number captions are always Polish here, and decyzjaX
                // is reused unchanged.
                case (Printer.PrintKind.K2Pay):

                    cmd = "^Q43,2\r\n^W56\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"
                           + "Y19,307,Image9\r\n"
                           + "Y107,303,Image4\r\n"
                           + "Y397,387,Image1-80\r\nR357,151,644,214,2,2\r\n"
                           + "Dy2-me-dd\r\nTh:m:s\r\n"
                           + string.Format("AB,457,165,1,1,0,0,{0}\r\n", decyzja)
                           + string.Format("AB,{0},185,1,1,0,0,{1}\r\n", decyzjaX, dane.pozostale.decyzja)
                           + "Lo,21,253,647,254\r\n"
                           + "Lo,19,295,643,296\r\n"
                           + string.Format("AC,23,261,1,1,0,0,{0}\r\n", dane.nazwaFiskalna)
                           + string.Format("AC,185,307,1,1,0,0,{0}\r\n", unikat)
                           + string.Format("AE,355,299,1,1,0,0,{0}\r\n", dane.mf)

                           + "AC,283,349,1,1,0,0,Rok prod:\r\n"
                           + string.Format("AD,413,345,1,1,0,0,{0}\r\n", dane.rok)

                           + string.Format("BE,29,399,3,8,50,0,1,0{0}\r\n", dane.sn)

                           + string.Format("W514,347,5,2,M0,8,6,{0},0\r\n", dane.mf.Length)
                           + string.Format("{0}\r\n", dane.mf)

                           + string.Format("AC,377,423,1,1,0,0,{0}\r\n", dane.pozostale.napieciePrad)
                           + "AB,21,225,1,1,0,0,ul.Przykladowa 1,00-001 Miasto POLAND\r\n"
                           + mac2
                           + "AB,131,371,1,1,0,0,Nr fabryczny:\r\n"
                           + string.Format("BE,318,39,3,8,34,0,1,0{0}\r\n", dane.sn)
                           + "AG,15,144,1,1,0,0,SAMPLETRON S.A.\r\n"
                           + "E\r\n"
                            ;
                    break;

                // Small Hungarian layout (^W38), with fixed model text. The serial is printed as
                // "SN " plus the first six and next five characters separated by a space. It has
                // the same 11-character minimum as OP_Wegry.
                case (Printer.PrintKind.TZ_Wegry):

                    cmd = "^Q18,3\r\n^W38\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"

                        + "AD,12,8,1,1,0,0,SAMPLETRON S.A.\r\n"
                        + "Y98,103,Image9\r\n"
                        + "Y14,100,Image4\r\n"
                        + "Y16,164,Image1-80\r\n"
                        + "AB,294,0,2,2,0,0,micra\r\n"
                        + "Lo,10,49,444,50\r\n"
                        + "Lo,10,75,442,76\r\n"
                        + string.Format("AB,9,49,1,1,0,0,{0}\r\n", dane.nazwaFiskalna)
                        + string.Format("AB,80,172,1,1,0,0,{0}\r\n", dane.pozostale.napieciePrad)
                        + string.Format("BE,228,150,2,2,28,0,1,0{0}\r\n", dane.sn)
                        + "AB,208,76,1,1,0,0,IMSI:\r\n"
                        + "AB,207,98,1,1,0,0,IMEI:\r\n"
                        + string.Format("AB,261,76,1,1,0,0,{0}\r\n", dane.imsi)
                        + string.Format("AB,261,98,1,1,0,0,{0}\r\n", dane.imei)
                        + string.Format("AB,254,124,1,1,0,0,SN {0} {1}\r\n", dane.sn.Substring(0, 6), dane.sn.Substring(6, 5))
                        + "E\r\n"
                        ;

                    break;

                // Larger version of the Hungarian TZ label. The fiscal name is replaced by fixed
                // model text, so dane.nazwaFiskalna is not printed.
                case (Printer.PrintKind.TZ_Wegry_Duza):

                    cmd = "^Q29,3\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"
                        + "Y142,185,Image4\r\n"
                        + "Y32,190,Image9\r\n"
                        + "Y38,272,Image1-80\r\n"
                        + "AG,16,20,1,1,0,0,SAMPLETRON S.A.\r\n"
                        + "AC,429,0,3,3,0,0,micra\r\n"
                        + "Lo,11,102,622,104\r\n"
                        + "Lo,11,146,622,148\r\n"
                        + "AD,15,105,1,1,0,0,micra Jota E\r\n"

                        + string.Format("AD,104,276,1,1,0,0,{0}\r\n", dane.pozostale.napieciePrad)
                        + string.Format("BE,301,252,3,8,50,0,1,0{0}\r\n", dane.sn)
                        + "AC,328,160,1,1,0,0,IMSI:\r\n"
                    + "AC,328,192,1,1,0,0,IMEI:\r\n"
                        + string.Format("AC,395,161,1,1,0,0,{0}\r\n", dane.imsi)
                        + string.Format("AC,395,193,1,1,0,0,{0}\r\n", dane.imei)
                        + string.Format("AB,368,224,1,1,0,0,SN {0} {1}\r\n", dane.sn.Substring(0, 6), dane.sn.Substring(6, 5))
                        + "E\r\n"
                        ;

                    break;

                // Table-style layout with Polish row captions. The fiscal name uses FONT_N and
                // nazwaY from the width ladder. It has two 2D codes: "0"+sn and dane.mf. The
                // captions contain Polish letters, which reach the printer through the
                // Windows-1250 conversion in ZrobEZPL.
                case (Printer.PrintKind.KK):
                    cmd = "^Q96,5\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\n"
                        + "Dy2-me-dd\r\nTh:m:s\r\n"
                        + "R22,34,625,1129,4,4\r\n"

                        + "Lo,106,36,109,1128\r\n"

                        + "Dy2-me-dd\r\nTh:m:s\r\n"

                        + "AC,46,1007,1,1,0,3,MODEL/TYP\r\nLo,22,704,622,707\r\n"
                        + "Lo,226,34,229,1128\r\n"
                        + "AC,152,1055,1,1,0,3,NUMER FABRYCZNY\r\nLo,294,34,297,1126\r\n"
                        + "AC,248,1086,1,1,0,3,NUMER POTWIERDZENIA\r\n"

                        + string.Format("{0},{1},683,1,1,0,3,{2}\r\n", FONT_N, nazwaY, dane.nazwaFiskalna)
                        + string.Format("AF,140,683,1,1,0,3,0{0}\r\n", dane.sn)
                        + string.Format("AF,234,679,1,1,0,3,{0}\r\n", dane.pozostale.decyzja)
                        + "Lo,416,34,419,1126\r\n"

                        + "AC,344,1098,1,1,0,3,NUMER UNIKATOWY KASY\r\n"
                        + "AC,482,1113,1,1,0,3,IMIĘ I NAZWISKO LUB NAZWA\r\n"
                        + string.Format("AF,330,679,1,1,0,3,{0}\r\n", dane.mf)
                        + "AC,515,1107,1,1,0,3,PRODUCENTA ORAZ ADRES\r\n"
                        + "AC,547,1120,1,1,0,3,JEGO MIEJSCA ZAMIESZKANIA\r\n"
                        + "AD,556,679,1,1,0,3,00-001 Miasto\r\n"
                        + "AC,580,1018,1,1,0,3,LUB SIEDZIBY\r\n"

                        + "W116,212,5,2,H,8,5,13,3\r\n"
                        + string.Format("0{0}\r\n", dane.sn)

                        + "AD,497,679,1,1,0,3,SAMPLETRON S.A. UL. PRZYKLADOWA 1,\r\n"
                        + "Lo,470,36,473,1126\r\n"
                        + "AC,430,1116,1,1,0,3,PROGRAM ODCZYTU PAMIĘCI\r\n"
                        + "AC,430,681,1,1,0,3,Telnelix_OR.exe\r\n"

                        + "AB,45,850,1,1,0,3,1)\r\n"

                        + "W308,217,5,2,H,8,4,13,3\r\n"
                        + string.Format("{0}\r\n", dane.mf)

                        + "E\r\n"

                         ;

                    break;
                // Sticker with a linear barcode of "0"+sn and a 2D code plus text of dane.mf. It
                // includes fixed Polish instructions to remove the sticker after both numbers are
                // scanned.
                case (Printer.PrintKind.TMP_Rumunia):

                    cmd = "^Q29,2\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"
                            + string.Format("BE,274,60,3,7,82,0,1,0{0}\r\n", dane.sn)
                            + "AB,368,24,1,1,0,0,Nr fabryczny:\r\n"
                            + "AB,80,18,1,1,0,0,Nr seryjny:\r\n"

                            + string.Format("W70,54,5,2,M,8,6,{0},0\r\n", dane.mf.Length)

                            + string.Format("{0}\r\n", dane.mf)

                            + string.Format("AC,44,186,1,1,0,0,{0}\r\n", dane.mf)
                            + "AC,12,230,1,1,0,0,NAKLEJKA ZAWIERA NUMER FABRYCZNY\r\n"
                            + "AC,10,262,1,1,0,0,ORAZ SERYJNY URZĄDZENIA. USUNĄĆ PO\r\n"
                            + "AC,12,298,1,1,0,0,ZESKANOWANIU OBU NUMERÓW CZYTNIKIEM.\r\n"
                            + "E\r\n"
                            ;
                    break;
                // Wide layout (^W98) showing dane.sn as a 2D code and as large text under a fixed
                // layout-sample caption.
                case (Printer.PrintKind.Moja1):
                    cmd = "^Q60,2\r\n^W98\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\n"
                            + "Dy2-me-dd\r\n"
                            + "Th:m:s\r\n"
                           + "W418,210,5,2,M,8,16,7,0\r\n"
                           + string.Format("{0}\r\n", dane.sn)
                           + string.Format("AG,458,547,1,1,0,0,{0}\r\n", dane.sn)
                           + "AF,192,92,1,1,0,0,WZÓR ETYKIETY/LABEL LAYOUT\r\n"
                            + "E\r\n"
                        ;
                    break;

                // Prints the index, both names and a barcode of dane.sn. It is the only barcode
                // here without the "0" prefix, and cmd ends with an extra blank line after E.
                case (Printer.PrintKind.Moja2):

                    cmd = "^Q44,2\r\n^W56\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n^XSET,ROTATION,0\r\n^XSET,CODEPAGE,15\r\n^L\r\nDy2-me-dd\r\nTh:m:s\r\n"

                            + string.Format("AD,306,282,1,1,0,0,{0}\r\n", dane.index)
                            + string.Format("AB,20,330,1,2,0,0,{0}\r\n", dane.nazwaHandlowa)
                            + string.Format("AB,20,420,1,2,0,0,{0}\r\n", dane.nazwaFiskalna)

                            + string.Format("BE,162,260,3,8,80,0,1,{0}\r\n", dane.sn
                            )
                            + "E\r\n"
                            + "\r\n";

                    break;
            }

            // The command text is returned only in encoded form. Without image markers, that is
            // the Windows-1250 bytes of cmd.
            return ZrobEZPL(cmd);
        }

        /// <summary>
        /// Builds a label that consists of one image command. The command's data is given as hex
        /// between &lt;IMAGE_START&gt; and &lt;IMAGE_STOP&gt;, so ZrobEZPL sends it as binary
        /// instead of text.
        /// </summary>
        public byte[] test() 
        {

            // Hex digit pairs that ZrobEZPL converts to raw bytes, two characters per byte. The
            // string must keep an even length made only of hex digits, or the conversion throws.
            string hex = "0A000000000000000000000000000000000000000000000000000000000000000000000000000000000000000180000000000000000000000000000000000000000000000000000000000300000000000000000000000000000000000000000000000000000000000600000000000000000000000000000000000000000000000000000000000E00000000000000000030FE0FE0FE0000000000000000000000000000001C000000000000000000F1FF1FE1FF00000000000000000000000000000038000000000000000000F3839803838000000000000000000000000000007000000000000000000031C39C01C30000000FFFFFFFC0FFC000FFFFFFF0F0007FF80007FFFFC00030FF9FF1FF0000000FFFFFFFC0FFC000FFFFFFE1E0007FFC0007FFFFF80030079C78070000000FFFFFFFC0FFC000FFFFFFC3C000FFFC0007FFFFFE003183983B838000000FFFFFFFC0FFC000FFFFFF878000FFFC0007FFFFFF0031FF1FF1FF0000000FFFFFFFC0FFC000FFFFFF0F0001FFFE0007FFFFFF0030FE0FE0FE0000000FFFFFFFC0FFC000FFFFFF1F0001FFFE0007FFFFFF8000000000000000000FFFFFFFC0FFC000FFFFFE3E0001FFFF0007FE03FF8000000000000000000FFC000000FFC0000003FC7C0003FFFF0007FC007FC000000000000000000FFC000000FFC0000007F8F80003FFFF8007FC007FC000000000000000000FFC000000FFC000000FF1F80007FCFF8007FC007FC000000000000000000FFC000000FFC000001FE3F00007FCFFC007FC00FF8000000000000000000FFFFFFC00FFC000001FC7E0000FFC7FC007FFFFFF8000000000000000000FFFFFFC00FFC000003F8FC0000FF87FC007FFFFFF0000000000000000000FFFFFFC00FFC000007F1FC0001FF83FE007FFFFFE0000000000000000000FFFFFFC00FFC00000FE3F80001FF03FE007FFFFFE0000000000000000000FFFFFFC00FFC00001FC7F00001FF01FF007FFFFFF8000000000000000000FFFFFFC00FFC00001F8FE00003FE01FF007FFFFFF8000000000000000000FFC000000FFC00003F1FE00003FFFFFF807FE00FFC000000000000000000FFC000000FFC00007E3FC00007FFFFFF807FC007FC000000000000000000FFC000000FFC0000FC7F800007FFFFFFC07FC003FE000000000000000000FFC000000FFC0000F8FF00000FFFFFFFC07FC007FE000000000000000000FFC000000FFC0001F0FF00000FFFFFFFC07FC00FFE000000000000000000FFFFFFFC0FFFFFC3E1FFFFF81FFFFFFFE07FFFFFFC000000000000000000FFFFFFFC0FFFFF87C3FFFFF81FFFFFFFE07FFFFFFC000000000000000000FFFFFFFC0FFFFF0787FFFFF81FF0003FF07FFFFFFC000000000000000000FFFFFFFC0FFFFE0F0FFFFFF83FE0001FF07FFFFFF8000000000000000000FFFFFFFC0FFFFE1E1FFFFFF83FE0001FF87FFFFFF0000000000000000000FFFFFFFC0FFFFC3C3FFFFFF87FE0000FF87FFFFFC0000000000000000000FFFFFFFC0FFFF8387FFFFFF87FC0000FF83FFFFE0000000000000000000000000000000000700000000000000000000000000000000000000000000000000000000000E00000000000000000000000000000000000000000000000000000000001C0000000000000000000000000000000000000000000000000000000000380000000000000000000000000000000000000000000000000000000000300000000000000000000000000000000000000000000000000000000000600000000000000000000000000000000000000000000000000000000000C0000000000000000000000000000000000000000000";
            // Unlike the DajKomendeDoDrukarki layouts, this header has no CODEPAGE line. The image
            // command follows Th:m:s directly, with no CRLF before E.
            string cmd = "^Q96,3\r\n^W55\r\n^H8\r\n^P1\r\n^S3\r\n^AT\r\n^C1\r\n^R0\r\n~Q+0\r\n^O0\r\n^D0\r\n^E18\r\n~R255\r\n" +
                    "^XSET,ROTATION,0\r\n" +
                    "^L\r\n" +
                    "Dy2-me-dd\r\n" +
                    "Th:m:s\r\n" +
                    string.Format("Q12,12,30,44<IMAGE_START>{0}<IMAGE_STOP>",hex)+
                    "E\r\n" +
                    "\r\n";
            // The marker path in ZrobEZPL turns the hex into raw bytes in place.
            return ZrobEZPL(cmd);
        }



        /// <summary>
        /// Converts command text to printer bytes. Text outside image markers is encoded as
        /// Windows-1250. Hex inside the markers is decoded into raw bytes, and all pieces are
        /// joined in their original order. Example:
        /// "AB&lt;IMAGE_START&gt;0AFF&lt;IMAGE_STOP&gt;E\r\n" gives the bytes of "AB", then 0x0A
        /// and 0xFF, then the bytes of "E\r\n".
        /// </summary>
        public byte[] ZrobEZPL(string s)
        {
            byte[] komenda;
            // Without a marker, the whole string is encoded in one step.
            if (s.IndexOf("<IMAGE_START>") == -1)
            {
                komenda = UnicodeToWin(s);
            }
            else
            {
                //<IMAGE_START>AA<IMAGE_STOP>
                List<byte[]> header = new List<byte[]>();
                // hstart tracks the latest marker, and hstop is the index just past the latest
                // <IMAGE_STOP>. The next text segment therefore begins at hstop.
                int hstart = 0;
                int hstop = 0;
                while (true)
                {
                    // Searching from hstart+1 keeps the same marker from being found again on the
                    // next pass.
                    int hstart2 = s.IndexOf("<IMAGE_START>", hstart+1);
                    if (hstart2 == -1)
                    {
                        // Once no marker is left, everything after the last stop marker is
                        // encoded. The pieces collected so far are then written to one stream in
                        // order.
                        string a2 = s.Substring(hstop);
                        byte[] a3 = UnicodeToWin(a2);
                        header.Add(a3);
                        System.IO.MemoryStream memstream2 = new System.IO.MemoryStream();
                        foreach (byte[] b2 in header)
                        {
                            memstream2.Write(b2, 0, b2.Length);
                        }
                        // Shrinking Capacity to Length makes GetBuffer return an array of exactly
                        // the written size, with no unused bytes at the end.
                        memstream2.Capacity = (int)memstream2.Length;
                        komenda = memstream2.GetBuffer();
                        break;
                    }
                    else
                    {
                        hstart = hstart2;
                        // Text between the previous stop marker and this start marker. It is empty
                        // when two images follow each other directly.
                        string tekst = s.Substring(hstop, hstart - hstop);
                        // 13 is the length of "<IMAGE_START>", so hstart now points at the first
                        // hex digit.
                        hstart += 13;
                        // A missing stop marker gives −1 here, and the Substring below then
                        // throws.
                        hstop = s.IndexOf("<IMAGE_STOP>", hstart);
                        string data1 = s.Substring(hstart, hstop - hstart);
                        // 12 is the length of "<IMAGE_STOP>", so hstop points just past the
                        // marker.
                        hstop += 12;

                        byte[] a1 = UnicodeToWin(tekst);
                        // Reads the hex two characters at a time, at even offsets, as base-16
                        // bytes. For example, "0AFF" gives 0x0A and 0xFF. Odd-length data or a
                        // non-hex character throws.
                        byte[] data = (from xx in Enumerable.Range(0, data1.Length) where xx % 2 == 0 select Convert.ToByte(data1.Substring(xx, 2), 16)).ToArray();
                        // The text segment is added before its image bytes, so the output keeps
                        // the order of the input.
                        header.Add(a1);
                        header.Add(data);
                    }
                }
            }
            return komenda;
        }

        /// <summary>
        /// Encodes the string as UTF-16 and converts it to code page 1250, giving one byte per
        /// character. Characters that code page 1250 lacks are replaced by that encoding's
        /// fallback.
        /// </summary>
        public static byte[] UnicodeToWin(string s)
        {
            System.Text.Encoding Unicode = System.Text.Encoding.Unicode;
            System.Text.Encoding Win1250 = System.Text.Encoding.GetEncoding(1250);
            byte[] unicodeBytes = Unicode.GetBytes(s);
            byte[] win1250Bytes = System.Text.Encoding.Convert(Unicode, Win1250, unicodeBytes);
            return win1250Bytes;
        }
        /// <summary>
        /// Computes a check digit from the data digits of an EAN-style number without its check
        /// digit. Weights alternate 3 and 1, starting with 3 at the rightmost digit. Example:
        /// "9638507" gives 27+6+9+8+15+0+21=86, and 86 mod 10 is 6, so the result is 10−6=4. An
        /// empty string returns 0.
        /// </summary>
        public static int GetControlDigitEAN(string EAN)
        {
            int lenEAN = EAN.Length;
            int suma = 0;
            for (int i = 0; i < lenEAN; i++)
            {
                int waga;
                // Picks the parity by length so that the last character always gets weight 3. For
                // an even length, index 0 gets 1; for an odd length, index 0 gets 3.
                if (lenEAN % 2 == 0)
                    waga = (i % 2 == 0) ? 1 : 3;
                else
                    waga = ((i + 1) % 2 == 0) ? 1 : 3;

                // Characters are not checked for being digits. A non-digit adds its code minus the
                // code of '0', so the result is only meaningful for digit strings.
                suma = suma + ((int)EAN[i] - '0') * waga;
            }
            // A remainder of 0 gives check digit 0. Any other remainder r gives 10−r, so the
            // result is always between 0 and 9.
            suma = suma % 10;
            if (suma > 0)
                suma = 10 - suma;
            return (int)suma;
        }

        /// <summary>
        /// Hex text in the same digit-pair form that ZrobEZPL decodes when it sits between image
        /// markers.
        /// </summary>
        string hexLogoTelnelix1969Wegry = "0A000000000000000000000000000000000000000000000000000000000000000000000000000000000000000180000000000000000000000000000000000000000000000000000000000300000000000000000000000000000000000000000000000000000000000600000000000000000000000000000000000000000000000000000000000E00000000000000000030FE0FE0FE0000000000000000000000000000001C000000000000000000F1FF1FE1FF00000000000000000000000000000038000000000000000000F3839803838000000000000000000000000000007000000000000000000031C39C01C30000000FFFFFFFC0FFC000FFFFFFF0F0007FF80007FFFFC00030FF9FF1FF0000000FFFFFFFC0FFC000FFFFFFE1E0007FFC0007FFFFF80030079C78070000000FFFFFFFC0FFC000FFFFFFC3C000FFFC0007FFFFFE003183983B838000000FFFFFFFC0FFC000FFFFFF878000FFFC0007FFFFFF0031FF1FF1FF0000000FFFFFFFC0FFC000FFFFFF0F0001FFFE0007FFFFFF0030FE0FE0FE0000000FFFFFFFC0FFC000FFFFFF1F0001FFFE0007FFFFFF8000000000000000000FFFFFFFC0FFC000FFFFFE3E0001FFFF0007FE03FF8000000000000000000FFC000000FFC0000003FC7C0003FFFF0007FC007FC000000000000000000FFC000000FFC0000007F8F80003FFFF8007FC007FC000000000000000000FFC000000FFC000000FF1F80007FCFF8007FC007FC000000000000000000FFC000000FFC000001FE3F00007FCFFC007FC00FF8000000000000000000FFFFFFC00FFC000001FC7E0000FFC7FC007FFFFFF8000000000000000000FFFFFFC00FFC000003F8FC0000FF87FC007FFFFFF0000000000000000000FFFFFFC00FFC000007F1FC0001FF83FE007FFFFFE0000000000000000000FFFFFFC00FFC00000FE3F80001FF03FE007FFFFFE0000000000000000000FFFFFFC00FFC00001FC7F00001FF01FF007FFFFFF8000000000000000000FFFFFFC00FFC00001F8FE00003FE01FF007FFFFFF8000000000000000000FFC000000FFC00003F1FE00003FFFFFF807FE00FFC000000000000000000FFC000000FFC00007E3FC00007FFFFFF807FC007FC000000000000000000FFC000000FFC0000FC7F800007FFFFFFC07FC003FE000000000000000000FFC000000FFC0000F8FF00000FFFFFFFC07FC007FE000000000000000000FFC000000FFC0001F0FF00000FFFFFFFC07FC00FFE000000000000000000FFFFFFFC0FFFFFC3E1FFFFF81FFFFFFFE07FFFFFFC000000000000000000FFFFFFFC0FFFFF87C3FFFFF81FFFFFFFE07FFFFFFC000000000000000000FFFFFFFC0FFFFF0787FFFFF81FF0003FF07FFFFFFC000000000000000000FFFFFFFC0FFFFE0F0FFFFFF83FE0001FF07FFFFFF8000000000000000000FFFFFFFC0FFFFE1E1FFFFFF83FE0001FF87FFFFFF0000000000000000000FFFFFFFC0FFFFC3C3FFFFFF87FE0000FF87FFFFFC0000000000000000000FFFFFFFC0FFFF8387FFFFFF87FC0000FF83FFFFE0000000000000000000000000000000000700000000000000000000000000000000000000000000000000000000000E00000000000000000000000000000000000000000000000000000000001C0000000000000000000000000000000000000000000000000000000000380000000000000000000000000000000000000000000000000000000000300000000000000000000000000000000000000000000000000000000000600000000000000000000000000000000000000000000000000000000000C0000000000000000000000000000000000000000000";
        /// <summary>
        /// Longer hex text of the same kind. Like the field above, it must keep an even length of
        /// hex digits to decode without an exception.
        /// </summary>
        string hexLogoTelnelix1969WegryDuze = "0A00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000038000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000007000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000E000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001E000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000003C00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000780000000000000000000000000000000007003FC000FFC003F8000000000000000000000000000000000000000000000000000000F0000000000000000000000000000000000F81FFF807FFE01FFF000000000000000000000000000000000000000000000000000001E0000000000000000000000000000000001F83FFFC0FFFE07FFF800000000000000000000000000000000000000000000000000003E000000000000000000000000000000000FF87FFFE1FFFC07FFFC00000000000000000000000000000000000000000000000000007C000000000000000000000000000000000FF87C03E1F0000F807C0000000000000000000000000000000000000000000000000000F8000000000000000000000000000000000FF87803E1E0000F803C0000000000000000000000000000000000000000000000000001F00000000000000000000000000000000000F87C01E1F0000F803C0000000000000000000000000000000000000000000000000003F00000000000000000000000000000000000F87FFFE1FFF00FFFFC0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFFFC07E000001FFFFF80000003FFFFFFFFC0000000F83FFFE1FFFE07FFFC0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFFF80FC000001FFFFF80000003FFFFFFFFFC000000F81FFFE1FFFF03FFFC0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFFF01F8000001FFFFF80000003FFFFFFFFFF000000F807FFE1FFFF807FFC0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFFE03F8000003FFFFFC0000003FFFFFFFFFFC00000F80003E1E00F80007C0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFFC07F0000003FFFFFC0000003FFFFFFFFFFF00000F87803E1E00F8F803C0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFF80FE0000007FFFFFE0000003FFFFFFFFFFF80000F87C03E1F00F8F807C0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFF01FC0000007FFFFFE0000003FFFFFFFFFFFC0000F87FFFE1FFFF87FFFC0000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFE03FC000000FFFFFFF0000003FFFFFFFFFFFE0000F83FFFC0FFFF07FFF80000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFFC07F8000000FFFFFFF0000003FFFFFFFFFFFF0000F81FFF807FFE03FFF00000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFF80FF0000000FFFFFFF8000003FFFFFFFFFFFF00007003FC000FF0007FC00000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFF01FE0000001FFFFFFF8000003FFFFFFFFFFFF80000000000000000000000000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFE03FE0000001FFFFFFF8000003FFFFFFFFFFFF80000000000000000000000000000003FFFFFFFFFFFFE003FFFF0000003FFFFFFFFFC07FC0000003FFFFFFFC000003FFFE0001FFFF80000000000000000000000000000003FFFF000000000003FFFF0000000000001FFF80FF80000003FFFFFFFC000003FFFE00007FFF80000000000000000000000000000003FFFE000000000003FFFF0000000000003FFF01FF00000007FFFFFFFE000003FFFE00003FFF80000000000000000000000000000003FFFE000000000003FFFF0000000000007FFE03FF00000007FFF9FFFE000003FFFE00003FFF80000000000000000000000000000003FFFE000000000003FFFF0000000000007FFC07FE0000000FFFF9FFFF000003FFFE00003FFF80000000000000000000000000000003FFFE000000000003FFFF000000000000FFFC0FFC0000000FFFF9FFFF000003FFFE00003FFF80000000000000000000000000000003FFFE000000000003FFFF000000000001FFF81FF80000001FFFF0FFFF800003FFFE00007FFF80000000000000000000000000000003FFFF000000000003FFFF000000000003FFF03FF00000001FFFF0FFFF800003FFFE0000FFFF80000000000000000000000000000003FFFFFFFFFFF00003FFFF000000000003FFE07FF00000001FFFE07FFF800003FFFFFFFFFFFF00000000000000000000000000000003FFFFFFFFFFF00003FFFF000000000007FFC0FFE00000003FFFE07FFFC00003FFFFFFFFFFFF00000000000000000000000000000003FFFFFFFFFFF00003FFFF00000000000FFF81FFC00000003FFFC03FFFC00003FFFFFFFFFFFE00000000000000000000000000000003FFFFFFFFFFF00003FFFF00000000001FFF03FF800000007FFFC03FFFE00003FFFFFFFFFFFC00000000000000000000000000000003FFFFFFFFFFF00003FFFF00000000003FFE07FF800000007FFFC03FFFE00003FFFFFFFFFFF800000000000000000000000000000003FFFFFFFFFFF00003FFFF00000000003FFC0FFF00000000FFFF801FFFF00003FFFFFFFFFFF800000000000000000000000000000003FFFFFFFFFFF00003FFFF00000000007FF81FFE00000000FFFF801FFFF00003FFFFFFFFFFFC00000000000000000000000000000003FFFFFFFFFFF00003FFFF0000000000FFF03FFC00000001FFFF000FFFF80003FFFFFFFFFFFE00000000000000000000000000000003FFFFFFFFFFF00003FFFF0000000001FFE07FFC00000001FFFF000FFFF80003FFFFFFFFFFFF00000000000000000000000000000003FFFFFFFFFFF00003FFFF0000000001FFC0FFF800000001FFFE0007FFF80003FFFFFFFFFFFF80000000000000000000000000000003FFFFFFFFFFF00003FFFF0000000003FF81FFF000000003FFFE0007FFFC0003FFFFFFFFFFFF80000000000000000000000000000003FFFFFFFFFFF00003FFFF0000000007FF03FFE000000003FFFE0007FFFC0003FFFE0001FFFFC0000000000000000000000000000003FFFE000000000003FFFF000000000FFE07FFC000000007FFFFFFFFFFFE0003FFFE00007FFFC0000000000000000000000000000003FFFE000000000003FFFF000000000FFC0FFFC000000007FFFFFFFFFFFE0003FFFE00003FFFE0000000000000000000000000000003FFFE000000000003FFFF000000001FF81FFF800000000FFFFFFFFFFFFF0003FFFE00001FFFE0000000000000000000000000000003FFFE000000000003FFFF000000003FF01FFF000000000FFFFFFFFFFFFF0003FFFE00001FFFE0000000000000000000000000000003FFFE000000000003FFFF000000007FE03FFE000000000FFFFFFFFFFFFF8003FFFE00001FFFE0000000000000000000000000000003FFFE000000000003FFFF000000007FC07FFE000000001FFFFFFFFFFFFF8003FFFE00003FFFE0000000000000000000000000000003FFFE000000000003FFFF00000000FF80FFFC000000001FFFFFFFFFFFFF8003FFFE00003FFFE0000000000000000000000000000003FFFF000000000003FFFF00000001FF01FFFC000000003FFFFFFFFFFFFFC003FFFE0000FFFFE0000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFFE03FE03FFFFFFFFFC003FFFFFFFFFFFFFC003FFFFFFFFFFFFE0000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFFC03FC07FFFFFFFFFC007FFFFFFFFFFFFFE003FFFFFFFFFFFFE0000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFF807F80FFFFFFFFFFC007FFFFFFFFFFFFFE003FFFFFFFFFFFFC0000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFF00FF01FFFFFFFFFFC00FFFFFFFFFFFFFFF003FFFFFFFFFFFFC0000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFE01FE03FFFFFFFFFFC00FFFF8000001FFFF003FFFFFFFFFFFF80000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFE03FC07FFFFFFFFFFC01FFFF8000001FFFF803FFFFFFFFFFFF80000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFFC03F80FFFFFFFFFFFC01FFFF0000000FFFF803FFFFFFFFFFFF00000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFF807F01FFFFFFFFFFFC01FFFF0000000FFFF803FFFFFFFFFFFE00000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFF00FE03FFFFFFFFFFFC03FFFE00000007FFFC03FFFFFFFFFFFC00000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFF01FC07FFFFFFFFFFFC03FFFE00000007FFFC03FFFFFFFFFFF000000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFE01F80FFFFFFFFFFFFC07FFFC00000003FFFE03FFFFFFFFFFE000000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFFC03F01FFFFFFFFFFFFC07FFFC00000003FFFE03FFFFFFFFFF0000000000000000000000000000000003FFFFFFFFFFFFE003FFFFFFF807E03FFFFFFFFFFFF807FFF800000001FFFE01FFFFFFFFF000000000000000000000000000000000000000000000000000000000000FC00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000F800000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001F000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000003E000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000007C000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000007800000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000F000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001E000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000003C000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000007C000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000007000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000E000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001C0000000000000000000000000000000000000000000000000000000000000000000000000000";
    }


}
