using System.Drawing;
using System.Windows.Forms;

namespace LabelPrinting
{
    /// <summary>
    /// Preview of a label: each caption with the value that the label prints, one per row.
    /// </summary>
    public class Podglad : Form
    {
        public Podglad(string tytul, params string[] pola)
        {
            Text = tytul;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(520, pola.Length / 2 * 28 + 16);
            for (int i = 0; i < pola.Length; i += 2)
            {
                Controls.Add(new Label { Text = pola[i] + ":", Location = new Point(12, 12 + i * 14), AutoSize = true });
                Controls.Add(new Label { Text = pola[i + 1], Location = new Point(160, 12 + i * 14), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            }
        }
    }
}
