/*
 * Sets one country or test flag from the first argument and asks for a worker number. It runs the
 * main window only if that dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace LabelPrinting
{
    static class Program
    {
        public static bool test, rumunia, kenia, wegry, k2pay;

        /// <summary>
        /// The uploader hands on one argument; the flag whose name it equals is set.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CzytajArgumenty(args);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new Logowanie().ShowDialog() != DialogResult.OK) return;
            Application.Run(new OknoGlowne());
        }

        public static void CzytajArgumenty(string[] args)
        {
            // Only args[0] is read. With no argument or an unknown one, all five flags are false,
            // and at most one is ever true.
            string arg = args.Length > 0 ? args[0] : "";
            test = arg == "test";
            rumunia = arg == "rumunia";
            kenia = arg == "kenia";
            wegry = arg == "wegry";
            k2pay = arg == "k2pay";
        }
    }
}
