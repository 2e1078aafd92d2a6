/*
 * Prints product labels for one device, found by serial number or by a "TELNELIX…" tag.
 * DrukujMetke reads the device row and its component serials from the "produkcja" database and
 * checks the test result, fiscal prefix, MAC, SIM, firmware and certificate. It then reads
 * voltage, current and weight from "serwis_nowy" and fills a Dane record. With a printer it
 * records print counts and production data, maps the requested PrintKind to a country or product
 * variant, and sends the commands built by metki over a serial port; otherwise it shows a preview
 * form. The com field, set at the start of each call, picks the port that SendCommand writes to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json;
namespace LabelPrinting
{
    public class Printer
    {
        /// <summary>
        /// Values handed to metki.DajKomendeDoDrukarki or to the preview forms; DrukujMetke fills
        /// every field from database lookups or from its override arguments.
        /// </summary>
        public class Dane
        {
        public string sn;
        public string nazwaFiskalna;
        public string nazwaHandlowa;
        /// <summary>
        /// Weight with one decimal digit and " kg" appended; if the weight lookup fails this is
        /// just " kg".
        /// </summary>
        public string waga;
        public string index;
        public string rok;
        public string mf;
        /// <summary>
        /// First six characters of sn, a hyphen, then the next five; e.g. sn "AB1234567890" gives
        /// "AB1234-56789".
        /// </summary>
        public string nf;
        /// <summary>
        /// Stays "00:00:00:00:00:00" when the component lookup throws and no override is given.
        /// </summary>
        public string mac;
        public DanePozostale pozostale;
        public string imei;
        public string imsi;
        };
        public class DanePozostale
        {
           /// <summary>
           /// Copied from the device row's kod_wyr column, not from the code cut out of the serial
           /// number.
           /// </summary>
           public int kodWyrobu;
            /// <summary>
            /// Built in SQL as napiecie || 'V,' || prad || 'A', e.g. 12 and 1 give "12V,1A"; "12V,
            /// 1A" when demo values are used.
            /// </summary>
            public string napieciePrad;
            public string decyzja;
            public string decyzjaZPT;
        }
        /// <summary>
        /// Callers pass TZ, KK, OP or Duplikat; just before printing, DrukujMetke maps TZ, OP and
        /// Duplikat to a country, large-format or K2Pay kind, and it prints TMP_Rumunia only as an
        /// extra label after TZ_Rumunia.
        /// </summary>
        public enum PrintKind
        {
            TZ = 0,
            KK = 1,
            OP = 2,
            OP_Rumunia = 3,
            TZ_Rumunia = 4,
            Duplikat = 5,
            TMP_Rumunia = 6,
            K2Pay = 7,
            OP_Kenia=8,
            TZ_Kenia = 9,
            TZ_Wegry = 10,
            TZ_Wegry_Duza = 11,
            OP_Wegry=12,
            Moja1=13,
            Moja2=14
        };

        /// <summary>
        /// Assigned only on the printer path, so the preview path leaves the value from the
        /// previous printed label.
        /// </summary>
        public static bool K2PayEnabled;
        /// <summary>
        /// Same as the full overload with no module or MAC override and zModuluKK false.
        /// </summary>
        public void DrukujMetke(PrintKind co, string ean, bool drukarka, int com, int linia)
        {
            DrukujMetke(co, ean, drukarka, com, linia, null, false, null);
        }
        /// <summary>
        /// A non-empty modulFiskalnyzNjpg other than "nic" replaces the module serial; any
        /// non-empty value also skips the firmware and certificate checks, the print-count records
        /// and the production-date update.
        /// </summary>
        public void DrukujMetke(PrintKind co, string ean, bool drukarka, int com, int linia, string modulFiskalnyzNjpg)
        {
            DrukujMetke(co, ean, drukarka, com, linia, modulFiskalnyzNjpg, false, null);
        }
        public void DrukujMetke(PrintKind co, string ean, bool drukarka, int com, int linia, string modulFiskalnyzNjpg, bool zModuluKK, string macZnjpg)
        {
            // SendCommand(byte[]) reads com, so the port must be stored before any command is
            // sent.
            this.drukarka = drukarka;
            this.com = com;
            // One Database object is reopened on different connection strings in turn; each early
            // return closes it first.
            Database kk = new Database();
            kk.OpenDB(Database.GetConnectionStr("produkcja"));
            DataRow dt = null;
            string sn = "";
            string mac = "00:00:00:00:00:00";
            string mf = "";
            string imei = "";
            string imsi = "";
            DanePozostale pozostale = new DanePozostale();
            int kod_wyr = 0;
            object decyzja = null;
            object nr_zpt = null;
            string panstwo = "";

            try
            {
                // An ean starting with "TELNELIX" is matched against the tag column, any other
                // value against sn; Rows[0] throws when nothing matches.
                if (ean.StartsWith("TELNELIX"))
                {
                   dt= kk.GetDTFromDB(String.Format("SELECT * FROM kk_wyroby WHERE tag = '{0}'", SqlText(ean))).Rows[0];
                }
                else
                {
                dt = kk.GetDTFromDB(String.Format("SELECT * FROM kk_wyroby WHERE sn = '{0}'", SqlText(ean))).Rows[0];
                }
                // A device with test3 = 1 is refused before any lookup or print record.
                if ((int)dt["test3"] == 1)
                {
                    MessageBox.Show("Urządzenie nie przeszło - TEST3");
                    kk.CloseConnectionDB();
                    return;
                }
                sn = dt["sn"].ToString();
                try {
                // When the lookup throws, mf stays "", which the KK and Duplikat checks below
                // reject outside test mode.
                mf = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND (kod = 100001 OR kod = 100002 OR kod=100013 OR kod = 100014 OR kod = 100161)",dt["id"])).ToString();
                } catch {}
                try {
                mac = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND (kod = 100143)", dt["id"])).ToString();
                } catch {}
     
                // Five characters from index 6 of the serial number; e.g. "AB1234567890" gives
                // 56789. A serial shorter than 11 characters or non-numeric there throws into the
                // catch below.
                kod_wyr = Convert.ToInt32(sn.Substring(6, 5));
                // Only prefiks is read from this row: the number of leading characters of mf that
                // must match the decision prefix.
                DataRow wyr = kk.GetDTFromDB("SELECT panstwa.prefiks,znak_rozdzielajacy,cyferki FROM kody_decyzje INNER JOIN decyzje ON decyzje.id_grupy_dec=kody_decyzje.id_grupy_dec INNER JOIN panstwa ON panstwa.id=decyzje.id_panstwa " +
                        String.Format("WHERE kod_wyr={0}", kod_wyr)).Rows[0];
                // Takes the newest decision dated today or earlier across every product code in
                // the same decision group; the date is today's date in the current culture's short
                // format.
                DataRow dec = kk.GetDTFromDB("SELECT decyzje.nr, decyzje.nr_zpt, panstwa.nazwa FROM kody_decyzje D INNER JOIN kody_decyzje ON kody_decyzje.id_grupy_dec=D.id_grupy_dec INNER JOIN decyzje ON D.id_grupy_dec=decyzje.id_grupy_dec INNER JOIN panstwa ON panstwa.id=decyzje.id_panstwa " +
                        String.Format("WHERE D.kod_wyr={0} AND decyzje.data <= '{1}' ", kod_wyr, DateTime.Today.ToShortDateString()) +
                        "ORDER BY decyzje.data DESC LIMIT 1").Rows[0];
                decyzja = dec["nr"];
                nr_zpt = dec["nr_zpt"];
                // The lower-cased country name selects label variants later: "rumunia", "kenia"
                // and "węgry" are the names checked.
                panstwo = dec["nazwa"].ToString().ToLower();
                // These program-wide flags override the database country; they are checked in
                // order, so if several are set the last one wins.
                if (Program.rumunia)
                    panstwo = "rumunia";
                if (Program.kenia)
                    panstwo = "kenia";
                if (Program.wegry)
                    panstwo = "węgry";
                // KK and Duplikat labels need a module serial whose prefix matches the decision.
                if (co == PrintKind.KK || co == PrintKind.Duplikat)
                {
 try {
// "nic" means no override, so the database value stays.
if (!string.IsNullOrEmpty(modulFiskalnyzNjpg))
    if (modulFiskalnyzNjpg != "nic")
                                mf = modulFiskalnyzNjpg;
                    // Throwing sends an empty serial to the catch, which stops outside test mode;
                    // a serial shorter than prefiks also throws in Substring and ends the same
                    // way.
                    if (string.IsNullOrEmpty(mf))
                        throw new Exception();
                    string w;
                    // E.g. prefiks 3 and mf "XYZ000123" compare "XYZ" with the prefix from
                    // CzyWyroznikOk; on a mismatch the message shows the expected value in w.
                    if (!CzyWyroznikOk(kod_wyr, mf.Substring(0, (int)wyr["prefiks"]), out w))
                    {
                        MessageBox.Show(String.Format("Nie poprawny wyróżnik fiskalny!\n\nJest: {0}\n\nPowinno być: {1}", mf.Substring(0, (int)wyr["prefiks"]), w));
                        kk.CloseConnectionDB();
                        return;
                    }
                }
                catch {
                    if (!Program.test)
                    {
                        kk.CloseConnectionDB();
                        MessageBox.Show("Brak numeru unikatowego");
                        return;
                    }
                }
            }
                // TZ labels need a MAC unless the country is "węgry"; both values are read again
                // so the overrides below apply to fresh values.
                if (co == PrintKind.TZ)
                {
 try
                {
                    if (panstwo != "węgry")
    mac = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND (kod = 100143)", dt["id"])).ToString();
// An exception from this module lookup also reaches the catch below, which outside test mode stops
// with the MAC message.
mf = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND (kod = 100001 OR kod = 100002 OR kod=100013 OR kod = 100014 OR kod = 100161)", dt["id"])).ToString();
if (!string.IsNullOrEmpty(modulFiskalnyzNjpg))
    if (modulFiskalnyzNjpg != "nic")
                                mf = modulFiskalnyzNjpg;
                   if(!string.IsNullOrEmpty(macZnjpg))
                               if (macZnjpg != "nic") mac=macZnjpg;
                   if (panstwo != "węgry")
                    if (string.IsNullOrEmpty(mac))
                        throw new Exception();
                }
                catch {
                    if (!Program.test)
                    {
                        kk.CloseConnectionDB();
                        MessageBox.Show("Brak numeru MAC");
                        return;
                    }
                }
}
               
            }
            catch
            {
                
                // Outside test mode, any failure in the lookups above ends the print here. A serial
                // or tag with no row ends it in test mode too: there is nothing to print.
                if (!Program.test || dt == null)
                {
                    kk.CloseConnectionDB();
                    MessageBox.Show("Nie ma takiego numeru seryjnego");
                    return;
                }
            }
            try
            {
                // IMEI (component code 100003) and IMSI (100162) stay "" when their lookups throw.
                imei = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND (kod = 100003)", dt["id"])).ToString();
            }
            catch { }
            try {
                imsi = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND (kod = 100162)", dt["id"])).ToString();
            }
            catch { }
            kod_wyr = Convert.ToInt32(sn.Substring(6, 5));
            string softS = "";
            string certifiS = "";
            try
            {
            // softS ends up null when the lookup throws and "" when the stored serial is empty;
            // the checks below treat these two cases differently.
            softS=    kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND kod = 100004", dt["id"])).ToString();//soft
            }
            catch
            {
                softS = null;
            }
            try
            {
                certifiS = kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND kod = 100011", dt["id"])).ToString();//certifi
            }
            catch
            {
                certifiS = null;
            }
           
          
            // Product 41355 printed as KK must have a component 100015 serial of exactly 20
            // characters after trimming; a failed lookup leaves "" and fails too.
            if (kod_wyr == 41355 && co==PrintKind.KK)
            {
                string sim = "";
                try{
                sim=    kk.GetValueSQL(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr = {0} AND kod = 100015", dt["id"])).ToString();
                }catch{}
                if (sim.Trim().Length != 20)
                {
                    kk.CloseConnectionDB();
                    MessageBox.Show("To urządzenie musi mieć numer seryjny na karcie SIM!");
                    return;
                }                
            }
            
            // && binds tighter than ||: softS "" fails; a non-empty softS fails when CzyFirmwareOk
            // returns false; null passes. E.g. "1.02" rejected by the check shows the firmware
            // message with "1.02".
            if (string.IsNullOrEmpty(modulFiskalnyzNjpg))
                if (softS == "" || softS != null && !(new RestClient()).CzyFirmwareOk(kod_wyr, softS))
                {
                    kk.CloseConnectionDB();
                    if (softS != "")
                    {
                        MessageBox.Show(String.Format("Brak lub nie aktualny firmware w bazie decyzji (intranet): {0}", softS));
                    }
                    else
                    {
                        MessageBox.Show("Kasa nie przeszła weryfikacji firmware'u i/lub certyfikatu");
                    }
                    return;
                }

            // A certificate row that exists but is blank stops the print; a failed lookup (null)
            // does not.
            if (string.IsNullOrEmpty(modulFiskalnyzNjpg) && certifiS != null && certifiS.ToLower().Trim() == "" )
            {
                kk.CloseConnectionDB();
                MessageBox.Show("Kasa nie przeszła weryfikacji firmware'u i/lub certyfikatu");
                return;
            }
            kk.CloseConnectionDB();
            string rok = "";
            rok = DateTime.Today.Year.ToString();
            // The product data lives in a separate database, so the production connection is
            // closed before this one opens.
            kk.OpenDB(Database.GetConnectionStr("serwis_nowy"));
            object napieciePrad = kk.GetValueSQL(String.Format("SELECT (napiecie || 'V,' || prad || 'A') FROM wyroby WHERE kod_wyr={0}", kod_wyr));
            pozostale.kodWyrobu = (int)dt["kod_wyr"];
            if (napieciePrad != null)
                pozostale.napieciePrad = napieciePrad.ToString();
            if (decyzja != null)
                pozostale.decyzja = decyzja.ToString();
            if (nr_zpt != null)
                pozostale.decyzjaZPT = nr_zpt.ToString();
            DataRow kw = null;
            string waga = "";
            try
            {
                // N1 gives one decimal digit in the current culture, e.g. 3 becomes "3.0" (or
                // "3,0" where a comma is the decimal mark); a missing row or non-decimal weight
                // leaves waga "".
                kw = kk.GetDTFromDB(String.Format("SELECT * FROM wyroby WHERE kod_wyr = {0}", sn.Substring(6, 5))).Rows[0];
                waga = ((decimal)kw["waga"]).ToString("N1");
            }
            catch
            {

            }
            kk.CloseConnectionDB();

            if (string.IsNullOrEmpty(sn))
            {
                MessageBox.Show("Brak numeru seryjnego");
                return;
            }
            Dane dane = new Dane()
            {
                index = dt["matnr"].ToString(),
                nazwaFiskalna = dt["zatw_nazwa"].ToString(),
                nazwaHandlowa = dt["nazwa_wyr"].ToString(),
                sn = sn,
                waga = waga + " kg",
                rok = rok,
                nf = sn.Substring(0, 6) + "-" + sn.Substring(6, 5),
                mf = mf,
                mac = mac,
                imei = imei,
                imsi=imsi,
                pozostale = pozostale
            };
            // Missing decision or voltage data is swapped for demo values on every kind except OP,
            // which prints with the nulls; the new DanePozostale leaves decyzjaZPT null.
            if (dane.pozostale.decyzja == null || dane.pozostale.napieciePrad == null)
            {
                if (co != PrintKind.OP)
                {
                    if (!Program.test)
                        MessageBox.Show("Brak decyzji lub napięcia/prądu dla tego urządzenia\n\nProgram wydrukuje metkę - DEMO");
                    
                    dane.pozostale = new DanePozostale() { kodWyrobu = pozostale.kodWyrobu, decyzja = "PT/DEMO", napieciePrad = "12V, 1A" };
                }
                
            }
            // Only this branch writes to the databases and the serial port; the preview branch
            // below only shows a form.
            if (drukarka)
            {
                kk.OpenDB(Database.GetConnectionStr("produkcja"));
                try
                {
                     if (string.IsNullOrEmpty(modulFiskalnyzNjpg))
                                {
                    // The kind is formatted into SQL by its enum name (e.g. "KK") and before the
                    // variant mapping below. With no row, Rows[0] throws and the empty catch
                    // treats it as a first print.
                    DataRow dr = kk.GetDTFromDB(String.Format("SELECT * FROM sn_wydruki_metek WHERE sn='{0}' AND co='{1}'", SqlText(sn), co)).Rows[0];
                    if (!Program.test)
                    {
                        if (MessageBox.Show(String.Format("Powtórzony wydruk. Wydrukowano już tą nalepekę: {0} raz(y)\n\nOstatni wydruk: {1}\n\nCzy drukować ponownie?", dr["ile"], dr["timestamp"].ToString().Substring(0, 19)), "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            kk.CloseConnectionDB();
                            return;
                        }
                    }
                    }

                }
              
                catch { }
                // Duplicates are not counted. The UPDATE returns the number of affected rows; 0
                // means no record yet, so one is inserted with ile = 1.
                if (co != PrintKind.Duplikat)
                {
                    if (string.IsNullOrEmpty(modulFiskalnyzNjpg) && !Program.test)
                    {
                        int ile = kk.SQLCmd(String.Format("UPDATE sn_wydruki_metek SET ile=ile+1, timestamp=now() WHERE sn='{0}' AND co='{1}'", SqlText(sn), co));
                        if (ile == 0)
                            kk.SQLCmd(String.Format("INSERT INTO sn_wydruki_metek (sn, co, ile) VALUES('{0}', '{1}', 1)", SqlText(sn), co));
                    }
                }


                // && binds tighter than ||: this covers KK, and OP only for "rumunia" or "kenia".
                if (co == PrintKind.KK || co == PrintKind.OP && panstwo == "rumunia" || co == PrintKind.OP && panstwo == "kenia")
                    {
if(string.IsNullOrEmpty(modulFiskalnyzNjpg))
                        {
                        // A non-empty data_prod means the device was already produced; calls with
                        // zModuluKK true skip the confirmation.
                        if (!string.IsNullOrEmpty(dt["data_prod"].ToString()))
                        {
                            if (!zModuluKK)
                            {
                                if (MessageBox.Show("Czy wyprokukować ponownie to urządzenie?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    kk.CloseConnectionDB();
                                    return;
                                }
                            }

                        }
                        string linie = "";
                        // linia 3 adds ", linia=3 " to the SET clause; 0 or less leaves the line
                        // unchanged.
                        if (linia > 0)
                            linie = String.Format(", linia={0} ", linia);
                        if (!Program.test)
                        {
                            if (ean.StartsWith("TELNELIX"))
                            {
                                kk.SQLCmd(String.Format("UPDATE kk_wyroby SET data_prod='{0}', timestamp=now(), id_pracownika='{1}' {2} WHERE tag='{3}'", DateTime.Today, SqlText(Convert.ToString(Logowanie.user)), linie, SqlText(ean)));

                            }
                            else
                            {
                                kk.SQLCmd(String.Format("UPDATE kk_wyroby SET data_prod='{0}', timestamp=now(), id_pracownika='{1}' {2} WHERE sn='{3}'", DateTime.Today, SqlText(Convert.ToString(Logowanie.user)), linie, SqlText(ean)));
                            }
                        }
                    }
                        
                        dane.rok = DateTime.Today.Year.ToString();
                        // Copies the new serial number into or_modernizacje in the RabSerw
                        // database, found via the first matching component serial's barcode; any
                        // missing row or error is ignored and the label still prints.
                        Database serw2 = new Database();
                        try
                        {
                            DataRow serwDR = kk.GetDTFromDB(String.Format("SELECT sn FROM kk_podzespoly WHERE id_kk_wyr={0} AND sn<>'' AND (kod=40003 OR kod=40001 OR kod=41020 OR kod=40002 ", dt["id"]) +
                                "OR kod=40004 OR kod=40005 OR kod=40013 OR kod=40006 OR kod=40007 OR kod=40010 OR kod=40011 OR kod=40012 OR kod=40008 OR kod=40009)").Rows[0];
                            serw2.OpenDB(Database.GetConnectionStrXeon("RabSerw"));
                            DataRow dr2 = serw2.GetDTFromDB("SELECT or_modernizacje.id FROM or_modernizacje INNER JOIN rab_serw ON or_modernizacje.rab_serw_id = rab_serw.rab_serw_id " +
                                String.Format("WHERE barcode='{0}'", SqlText(Convert.ToString(serwDR["sn"])))).Rows[0];
                            if (!Program.test)
                                serw2.SQLCmd(String.Format("UPDATE or_modernizacje SET on_sn='{0}' WHERE id={1}", SqlText(sn), dr2["id"]));
                        }
                        catch
                        {
                        }
                        serw2.CloseConnectionDB();
                    }
                // Duplikat prints are logged in kk_duplikaty unless the call comes from the KK
                // module or test mode is on.
                if (co == PrintKind.Duplikat && !zModuluKK)
                {
                    if (!Program.test)
                    {
                        kk.SQLCmd("INSERT INTO kk_duplikaty (id_kk_wyroby, data, id_pracownika,timestamp) VALUES(" +
                        String.Format("{0}, '{1}', '{2}', now())", dt["id"], DateTime.Today.ToShortDateString(), SqlText(Convert.ToString(Logowanie.user)))
                        );
                    }

                }
                // TZ prints of tagged devices record the time and user on kk_wyroby, only without
                // a module override and outside test mode.
                if(string.IsNullOrEmpty(modulFiskalnyzNjpg))
                if (!Program.test)
                    if (co == PrintKind.TZ)//znacznik na wszelki wypadek
                        if (ean.StartsWith("TELNELIX"))
                            kk.SQLCmd(String.Format("UPDATE kk_wyroby SET tz_timestamp=now(), tz_nazwisko='{0}' WHERE tag='{1}'",  SqlText(Convert.ToString(Logowanie.user)), SqlText(ean)));
                // K2PayEnabled is static, as metki reads it too, and is set anew for each label.
                K2PayEnabled = dane.pozostale.kodWyrobu == 41395 ||
                    dane.pozostale.kodWyrobu == 41567 ||
                  Program.k2pay;

                // Mapping order matters: country variants come first, then the large Hungarian
                // product codes, then Hungary, then K2Pay. K2Pay only replaces a kind still TZ or
                // Duplikat, so e.g. product 41745 in "węgry" prints TZ_Wegry_Duza, and a Romanian
                // TZ stays TZ_Rumunia.
                if (co == PrintKind.OP && panstwo == "rumunia")
                    co = PrintKind.OP_Rumunia;
                if (co == PrintKind.OP && panstwo == "kenia")
                    co = PrintKind.OP_Kenia;
                if (co == PrintKind.TZ && panstwo == "rumunia")
                    co = PrintKind.TZ_Rumunia;
                if (co == PrintKind.TZ && panstwo == "kenia")
                    co = PrintKind.TZ_Kenia;
                if ((co == PrintKind.TZ || co == PrintKind.Duplikat) && (dane.pozostale.kodWyrobu == 41745 || dane.pozostale.kodWyrobu == 41781 || dane.pozostale.kodWyrobu == 41780 || dane.pozostale.kodWyrobu == 41807))
                    co = PrintKind.TZ_Wegry_Duza;
                if ((co == PrintKind.TZ || co == PrintKind.Duplikat) &&  panstwo == "węgry")
                    co = PrintKind.TZ_Wegry;
                if ( co == PrintKind.OP && panstwo == "węgry")
                    co = PrintKind.OP_Wegry;
                if ((co == PrintKind.TZ || co == PrintKind.Duplikat) && K2PayEnabled)
                    co = PrintKind.K2Pay;
                // The single-argument call goes to the byte[] overload with the port stored at the
                // start of DrukujMetke.
                SendCommand((new metki()).DajKomendeDoDrukarki(co, dane));
                // An OP label for a K2Pay device is printed twice; OP is still OP here only when
                // no country variant applied.
                if (co == PrintKind.OP && K2PayEnabled)
                    SendCommand((new metki()).DajKomendeDoDrukarki(co, dane));

                if (co == PrintKind.TZ_Rumunia)
                    SendCommand((new metki()).DajKomendeDoDrukarki(PrintKind.TMP_Rumunia, dane));

                 // Products 41354 and 41355 get a second TZ label only when co was not remapped,
                 // e.g. not to K2Pay.
                 if ((dane.pozostale.kodWyrobu == 41354 || dane.pozostale.kodWyrobu == 41355) && co == PrintKind.TZ)
                    SendCommand((new metki()).DajKomendeDoDrukarki(co, dane));
                kk.CloseConnectionDB();
            }
            else
            {
                // Only OP, KK and TZ have preview forms; any other kind shows nothing.
                switch (co)
                {
                    case PrintKind.OP:
                        OP op = new OP(dane);
                        op.ShowDialog();
                        break;
                    case PrintKind.KK:
                        KK kk2 = new KK(dane);
                        kk2.ShowDialog();
                        break;
                    case PrintKind.TZ:
                        TZ tz = new TZ(dane);
                        tz.ShowDialog();
                        break;
                }
            }
        }
        /// <summary>
        /// Sets the port, then converts the text to bytes with metki.UnicodeToWin before writing.
        /// </summary>
        public void SendCommand(string commandGodex, int com)
        {
            this.com = com;
            SendCommand(metki.UnicodeToWin(commandGodex));
        }
        /// <summary>
        /// Opens "COM" plus com at 9600 baud, no parity, one stop bit and the default data bits,
        /// writes every byte and closes the port. Errors are only shown in a message box, so
        /// DrukujMetke carries on and its print count is already saved.
        /// </summary>
        public void SendCommand(byte[] command)
        {
            try
            {
                using (SerialPort port = new SerialPort())
                {
                    port.PortName = "COM" + com;
                    port.BaudRate = 9600;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.Open();
                    port.Write(command, 0, command.Length);
                    port.Close();
                }
            }
            catch (Exception wyjatek)
            {
                MessageBox.Show(wyjatek.Message);
            }
        }
        
        bool drukarka;

        /// <summary>
        /// Until a call sets it, commands go to COM1.
        /// </summary>
        int com = 1;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Returns true only when the decision prefix for kodWyr equals wyroznik. Any failure
        /// returns false with w left as read or as "". The finally block closes the connection on
        /// both paths.
        /// </summary>
        bool CzyWyroznikOk(int kodWyr, string wyroznik, out string w)
        {
            w = "";
            Database kk = new Database();
            kk.OpenDB(Database.GetConnectionStr("produkcja"));
            try {
                try {
            w = kk.GetValueSQL("SELECT decyzje.prefiks FROM kody_decyzje INNER JOIN decyzje ON decyzje.id_grupy_dec=kody_decyzje.id_grupy_dec " +
                        String.Format("WHERE kod_wyr={0}", kodWyr)).ToString();
                

            return w == wyroznik;
            }catch{}
            }
            finally
            {
            
            kk.CloseConnectionDB();
            }
            return false;
        }
        /// <summary>
        /// True when the sn stored for the tag equals sn. A missing or non-string value makes val
        /// null, so any non-null sn gives false.
        /// </summary>
        public bool WeryfikujSnDoTag(string tag, string sn)
        {
            Database kk = new Database();
            kk.OpenDB(Database.GetConnectionStr("produkcja"));
            string val = kk.GetValueSQL(String.Format("SELECT sn FROM kk_wyroby WHERE tag='{0}'", SqlText(tag))) as string;

            kk.CloseConnectionDB();

            return sn == val;
        }
    }
    
}
