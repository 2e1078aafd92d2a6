/*
 * Wraps one Npgsql connection per instance and runs raw SQL text through it. OpenDB creates and
 * opens the connection, by default from GetConnectionStr for the serwis_nowy database. SQLCmd,
 * GetValueSQL and GetDTFromDB then execute statements, and SqlExist and the transaction helpers
 * sit on top of SQLCmd and GetValueSQL. Failures go to the static LogWriter, which is shared by
 * all instances and writes nothing until it is assigned. Static fields also choose the test
 * database and keep the last table-load error.
 */
using System;
using System.Data;
using Npgsql;
using System.IO;

namespace servis
{
    /// <summary>
    /// Each instance holds one PostgreSQL connection, and OpenDB must run before any query. Every
    /// query method reconnects and retries once when the error mentions a broken or unopened
    /// connection. Other errors are logged and returned as values (-1, null), not thrown.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// When true, GetConnectionStr swaps serwis_nowy for serwis_test and leaves out the
        /// 60-second command timeout.
        /// </summary>
        public static bool testowyPostgres = false;

        /// <summary>
        /// One adapter is reused by every GetDTFromDB call, and its SelectCommand is replaced on
        /// each pass.
        /// </summary>
        private NpgsqlDataAdapter SQA = new NpgsqlDataAdapter();
        private NpgsqlConnection ConnectionToDB;
        private DateTime LastTimeErr = DateTime.Now;

        /// <summary>
        /// Holds the message of the last GetDTFromDB failure; it is shared by all instances and not
        /// cleared on success.
        /// </summary>
        public static string errMsg;
        // Adresy serwerów: zmienne środowiskowe BAZA_SERWER i BAZA_XEON, domyślnie serwery produkcji.
        static readonly string Serwer = Environment.GetEnvironmentVariable("BAZA_SERWER") ?? "10.0.0.9";
        static readonly string SerwerXeon = Environment.GetEnvironmentVariable("BAZA_XEON") ?? "10.0.0.2";
        // Hasło konta service_user: zmienna środowiskowa BAZA_HASLO_SERWIS, domyślnie dotychczasowe.
        static readonly string Haslo = Environment.GetEnvironmentVariable("BAZA_HASLO_SERWIS") ?? "<password>";
        
        public bool OpenDB()
        {
            return OpenDB(GetConnectionStr("serwis_nowy"));
        }

        /// <summary>
        /// Returns false instead of throwing. If only Open failed, ConnectionToDB keeps the
        /// unopened connection, so later queries take their reconnect path.
        /// </summary>
        public bool OpenDB(string ConnString)
        {
            try
            {
                ConnectionToDB = new NpgsqlConnection(ConnString);
                ConnectionToDB.Open();
            }
            catch (Exception ex)
            {
                WriteLog("Błąd otwarcia bazy (" + ex.Message + ")", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// m_ReturnValue - 0 brak rekordow >0 liczba uaktualnionych rekordow
        /// -1 blad bazy
        /// </summary>
        /// <param name="Command">komenda SQL</param>
        /// <returns>liczba zmienionych rekordow</returns>
        public int SQLCmd(string Command)
        {
            // Counts reconnect attempts. The cap of one makes a second connection error in a row
            // fall through to logging and -1 instead of looping.
            int licznik = 0;
            while (true)
            {
                try
                {
                    NpgsqlCommand SQLCmd = new NpgsqlCommand(Command, ConnectionToDB);
                    int ReturnValue = 0;
                    ReturnValue = (int)SQLCmd.ExecuteNonQuery();
                    LastTimeErr = DateTime.Now;
                    return ReturnValue;
                }
                catch (Exception er)
                {
                    // A duplicate key returns -1 without a log entry. Other failures are logged and
                    // return -1 too, so they never read as a statement that changed no rows.
                    if (er.Message.ToLower().Contains("duplicate key"))
                    {
                        return -1;
                    }
                    else
                        if ((er.Message.ToLower().Contains("broken") || er.Message.ToLower().Contains("not open")) && licznik < 1)
                        {
                            licznik++;
                            // Close comes first so that Open can run on a connection left broken.
                            // A failed reopen is swallowed, and the retried statement then reports
                            // the error.
                            try { ConnectionToDB.Close(); ConnectionToDB.Open(); }
                            catch { }
                            continue;
                        }
                    WriteLog("(SQLCmd) - Błąd polecenia SQL: " + Command + " (" + er.Message + "), " + Command, ConnectionToDB.Database);
                    return -1;
                }
            }
        }

        public object GetValueSQL(string Command)
        {
            int licznik = 0;
            // Built once outside the loop, so the retry reruns this same command on the reopened
            // connection.
            NpgsqlCommand SQLCmd = new NpgsqlCommand(Command, ConnectionToDB);
            while (true)
            {
                try
                {
                    object ReturnValue;
                    // Yields the first column of the first row. With no rows ExecuteScalar returns
                    // null, the same value this method returns on failure.
                    ReturnValue = SQLCmd.ExecuteScalar();
                    LastTimeErr = DateTime.Now;
                    return ReturnValue;
                }
                catch (Exception ex)
                {
                    // A message containing unique yields 0 rather than null, so SqlExist reads it
                    // as false.
                    if (ex.Message.ToLower().Contains("unique"))
                    {
                        return 0;
                    }
                    else
                        if ((ex.Message.ToLower().Contains("broken") || ex.Message.ToLower().Contains("not open")) && licznik < 1)
                        {
                            licznik++;
                            try { ConnectionToDB.Close(); ConnectionToDB.Open(); }
                            catch { }
                            continue;
                        }

                    WriteLog("(GetValueSQL) - Błąd: " + ex.Message + ", " + Command, ConnectionToDB.Database);
                    return null;
                }
            }
        }

        public DataTable GetDTFromDB(string SQLCommand)
        {
            // Created once before the loop, so a retried Fill adds rows to the same DataTable.
            DataTable DTL = new DataTable();
            int licznik = 0;
            while (true)
            {
                try
                {
                    SQA.SelectCommand = new NpgsqlCommand(SQLCommand, ConnectionToDB);
                    SQA.Fill(DTL);
                    LastTimeErr = DateTime.Now;
                    return DTL;
                }
                catch (Exception ex)
                {
                    if ((ex.Message.ToLower().Contains("broken") || ex.Message.ToLower().Contains("not open")) && licznik < 1)
                    {
                        licznik++;
                        try { ConnectionToDB.Close(); ConnectionToDB.Open(); }
                        catch { }
                        continue;
                    }
                    
            
                    WriteLog("(GetDTFromDB) - Błąd: + " + ex.Message + ", " + SQLCommand, ConnectionToDB.Database);
                    // After this method returns null, errMsg holds the cause.
                    errMsg = ex.Message;
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// sprawdza czy istnieje wynik zapytania
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool SqlExist(string sql)
        {
            // A null result covers both a failed query and a query with no rows, and both give
            // false.
            object o = GetValueSQL(sql);
            if (o == null) return false;
            try
            {
                // Suited to count queries: a COUNT(*) of 3 gives true and 0 gives false. Text that
                // is not a number, or DBNull, makes Convert throw, and the catch returns false.
                if (Convert.ToInt32(o) > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        public void CloseConnectionDB()
        {
            if (ConnectionToDB != null) ConnectionToDB.Close();
        }

        /// <summary>
        /// Builds an Npgsql key-value string for the main server on port 5432 as service_user. In
        /// test mode "serwis_nowy" becomes Database=serwis_test, while any other name passes
        /// through unchanged.
        /// </summary>
        public static string GetConnectionStr(string dbName)
        {
            if (!testowyPostgres)
            {
                return String.Format("Server={0};Port={1};User Id={2};Password={3};Database={4};CommandTimeout=60;",
                                      Serwer, "5432", "service_user", Haslo, dbName);
            }
            else
            {
                if (dbName == "serwis_nowy") dbName = "serwis_test";
                return String.Format("Server={0};Port={1};User Id={2};Password={3};Database={4};",
                                     Serwer, "5432", "service_user", Haslo, dbName);
            }

        }
        public static string GetConnectionStrXeon(string dbName)
        {
            // Targets the second server with CommandTimeout=600 seconds, ten times the main
            // server's 60. testowyPostgres has no effect here.
            return String.Format("Server={0};Port={1};User Id={2};Password={3};Database={4}; CommandTimeout={5}", SerwerXeon, "5432", "service_user", Haslo, dbName, "600");  // Ustawiamy dla Xeon timeout 600 sekund
        }

        public static StreamWriter LogWriter;

        /// <summary>
        /// Transactions are plain BEGIN, COMMIT and ROLLBACK statements on this instance's single
        /// connection, so the statements between them must use the same Database object. A
        /// reconnect inside SQLCmd starts a new server session, and work begun before it is then
        /// outside the transaction. The -1 failure value is discarded here.
        /// </summary>
        public void BeginTransaction()
        {
            SQLCmd("BEGIN;");
        }

        public void EndTransaction()
        {
            SQLCmd("COMMIT;");
        }
        public void Rollback()
        {
            SQLCmd("ROLLBACK;");
        }

        /// <summary>
        /// Hands out a command bound to the current connection, for example to add parameters.
        /// Commands run this way get no retry or logging from this class.
        /// </summary>
        public NpgsqlCommand GetCommand(string cmd)
        {
            return new NpgsqlCommand(cmd, ConnectionToDB);
        }

        public static void WriteLog(string Err, string db)
        {
            try
            {
                // Writes one line per entry: local time, the db argument under the label IP, and
                // the trimmed message. Flushing after each line puts every entry on disk right
                // away. Any exception, including one from a null LogWriter or a null db, is
                // swallowed so that logging never disturbs the caller.
                LogWriter.WriteLine(DateTime.Now.ToString() + ", IP: " + db.Trim() + ", Err: " + Err.Trim());
                LogWriter.Flush();
            }
            catch
            { }
        }
    }
}
