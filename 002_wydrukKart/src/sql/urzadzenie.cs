using System;
using System.Data;
using Npgsql;

namespace sql
{
    /// <summary>
    /// The register's model (fiscal name, approval) and unique number, read from serwis_nowy.
    /// </summary>
    public class urzadzenie
    {
        public class dane
        {
            public string fiskalnaNazwa;
            public string decyzja;
            public string mf;
        }

        /// <summary>
        /// With several approvals of the model, wybor shows Zatwierdzenia; without it the newest is
        /// taken. null when there is no row or the pick is cancelled.
        /// </summary>
        public dane DajDaneUrzadzenia(string sn, bool wybor)
        {
            servis.Database db = new servis.Database();
            db.OpenDB();
            // Znaki 6-10 numeru seryjnego to kod wyrobu (modelu).
            NpgsqlCommand cmd = db.GetCommand("SELECT nazwa_fiskalna, mf, zatwierdzenie, zatwierdzenia.nazwa, data_zatw, pid FROM kasy " +
                "INNER JOIN wyroby ON wyroby.kod_wyr=@kod INNER JOIN zatwierdzenia ON zatwierdzenia.kod_wyr=wyroby.kod_wyr " +
                "WHERE kasy.sn=@sn ORDER BY data_zatw DESC");
            cmd.Parameters.AddWithValue("sn", sn);
            cmd.Parameters.AddWithValue("kod", Convert.ToInt32(sn.Substring(6, 5)));
            DataTable dt = new DataTable();
            try { new NpgsqlDataAdapter(cmd).Fill(dt); }
            finally { db.CloseConnectionDB(); }

            if (dt.Rows.Count == 0) return null;
            DataRow r = dt.Rows[0];
            if (dt.Rows.Count > 1 && wybor)
            {
                wydrukKart.Zatwierdzenia z = new wydrukKart.Zatwierdzenia(dt.DefaultView.ToTable(false, "zatwierdzenie", "nazwa", "data_zatw", "pid"));
                z.ShowDialog();
                if (!z.ok) return null;
                r = dt.Select("pid=" + z.id_zatw)[0];
            }
            return new dane { fiskalnaNazwa = r["nazwa_fiskalna"].ToString(), decyzja = r["zatwierdzenie"].ToString(), mf = r["mf"].ToString() };
        }
    }
}
