using System.Data;
using Npgsql;

namespace sql
{
    /// <summary>
    /// The owner of a register, read from serwis_nowy (klienci).
    /// </summary>
    public class klient
    {
        public class dane
        {
            public string adres;
            public string nip;
            public int id;
        }

        /// <summary>
        /// null when the register has no owner, or when the pick among several is cancelled.
        /// </summary>
        public dane DajKlienta(string sn)
        {
            servis.Database db = new servis.Database();
            db.OpenDB();
            NpgsqlCommand cmd = db.GetCommand("SELECT podatnik, nip, kasy.mf, przyczyna1, przyczyna2, klienci.id FROM klienci " +
                "LEFT JOIN kasy ON kasy.sn=klienci.sn WHERE klienci.sn=@sn ORDER BY klienci.id");
            cmd.Parameters.AddWithValue("sn", sn);
            DataTable dt = new DataTable();
            try { new NpgsqlDataAdapter(cmd).Fill(dt); }
            finally { db.CloseConnectionDB(); }

            if (dt.Rows.Count == 0) return null;
            if (dt.Rows.Count > 1)
            {
                wydrukKart.Klienci k = new wydrukKart.Klienci(dt);
                k.ShowDialog();
                return k.ok ? k.dane : null;
            }
            return new dane { adres = dt.Rows[0]["podatnik"].ToString(), nip = dt.Rows[0]["nip"].ToString(), id = (int)dt.Rows[0]["id"] };
        }
    }
}
