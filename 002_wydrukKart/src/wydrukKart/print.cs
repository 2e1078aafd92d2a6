using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace wydrukKart
{
    /// <summary>
    /// Prints a report of text cells on one page. The unit is the millimetre: every cell is placed
    /// lMargin from the left and shifted by the user's margins (lewo, gora) from kartyKonfig.
    /// </summary>
    public class print
    {
        public static float lMargin;
        public static string drukarka;
        public static int gora, lewo;

        public enum Align { left, center }
        public enum Style { None, Border }

        public class SquareCell
        {
            public float x, y, width, height;

            public SquareCell(float x, float y, float width, float height)
            {
                this.x = x; this.y = y; this.width = width; this.height = height;
            }
        }

        public class TextCell
        {
            public string text;
            public Font font;
            public Align align;
            public SquareCell cell;
            public Style style;

            public TextCell(string text, Font font, Align align, SquareCell cell, Style style)
            {
                this.text = text; this.font = font; this.align = align; this.cell = cell; this.style = style;
            }
        }

        public class Report
        {
            public List<print.TextCell> TextCell = new List<print.TextCell>();
        }

        /// <summary>
        /// Górny margines tego wydruku w mm, dodawany do marginesu użytkownika.
        /// </summary>
        private int tMargin;

        private const float mm = 72f / 25.4f;

        public print() : this(0) { }

        public print(int tMargin)
        {
            this.tMargin = tMargin;
        }

        public void Go(Report r)
        {
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = drukarka;
            pd.PrintPage += (s, e) =>
            {
                // Rysowanie w punktach (1/72 cala), przeliczonych z milimetrów.
                Graphics g = e.Graphics;
                g.PageUnit = GraphicsUnit.Point;
                foreach (TextCell t in r.TextCell)
                {
                    float x = lMargin + lewo + t.cell.x;
                    float y = tMargin + gora + t.cell.y;
                    if (t.style == Style.Border)
                        g.DrawRectangle(Pens.Black, x * mm, y * mm, t.cell.width * mm, t.cell.height * mm);
                    // Tekst rysowany w punkcie, wyśrodkowany w pionie (i w poziomie dla Align.center).
                    SizeF rozmiar = g.MeasureString(t.text, t.font);
                    float tx = x * mm;
                    if (t.align == Align.center)
                        tx += (t.cell.width * mm - rozmiar.Width) / 2;
                    g.DrawString(t.text, t.font, Brushes.Black, tx, y * mm + (t.cell.height * mm - rozmiar.Height) / 2);
                }
            };
            pd.Print();
            // Czcionki stron są potrzebne tylko do wydruku.
            foreach (TextCell t in r.TextCell) t.font.Dispose();
        }
    }
}
