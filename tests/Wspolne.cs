using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What the tests share: the local databases, the COM-port file and the private members of
    /// the screens, which the tests drive as their handlers do.
    /// </summary>
    static class Wspolne
    {
        public static object Wartosc(string baza, string sql)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(LabelPrinting.Database.GetConnectionStr(baza)))
            {
                c.Open();
                return new NpgsqlCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>
        /// The bytes that reached the COM-port stand-in (COM1.bin in the working folder) while
        /// akcja ran.
        /// </summary>
        public static byte[] Wyslane(Action akcja)
        {
            long przed = new FileInfo("COM1.bin").Length;
            akcja();
            long dlugosc = -1;
            for (int i = 0; i < 20 && new FileInfo("COM1.bin").Length != dlugosc; i++)
            {
                dlugosc = new FileInfo("COM1.bin").Length;
                Thread.Sleep(150);
            }
            using (FileStream f = File.OpenRead("COM1.bin"))
            {
                f.Position = przed;
                byte[] b = new byte[f.Length - przed];
                f.Read(b, 0, b.Length);
                return b;
            }
        }

        public static string Tekst(byte[] b)
        {
            return System.Text.Encoding.GetEncoding(1250).GetString(b);
        }

        public static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Types into a field and presses Enter, as a scanner does.
        /// </summary>
        public static void Wpisz(object okno, string pole, string tekst)
        {
            Pole<System.Windows.Forms.TextBox>(okno, pole).Text = tekst;
            Wywolaj(okno, pole + "_KeyDown", null, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
        }

        /// <summary>
        /// The texts of the message boxes that akcja shows, each closed as soon as it appears
        /// (Mono's message box is a form that keeps its text in msgbox_text).
        /// </summary>
        public static List<string> Komunikaty(Action akcja)
        {
            List<string> teksty = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    teksty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            t.Start();
            try
            {
                akcja();
            }
            finally
            {
                t.Dispose();
            }
            return teksty;
        }

        public static object Wywolaj(object o, string nazwa, params object[] argumenty)
        {
            return o.GetType().GetMethod(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, argumenty);
        }
    }
}
