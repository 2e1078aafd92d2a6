/*
 * Wraps a single Npgsql connection per instance: OpenDB must succeed before SQLCmd, GetValueSQL or
 * GetDTFromDB are used, as all three run on ConnectionToDB. Each of those three retries once after
 * closing and reopening the connection when the error message mentions "broken" or "not open".
 * Failures come back as -1, null or false, with some messages kept in the static errMsg.
 * Transactions are plain BEGIN/COMMIT/ROLLBACK statements sent on the same connection, and
 * connection strings take host and password from environment variables with pooling off.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using System.Data;

namespace LabelPrinting
{
    class Database
    {

        /// <summary>
        /// Static, so it is shared by every instance and holds only the latest failure message from
        /// SQLCmd or GetDTFromDB.
        /// </summary>
        public static string errMsg;
        // Adresy serwerów: zmienne środowiskowe BAZA_SERWER i BAZA_XEON, domyślnie serwery produkcji.
        static readonly string Serwer = Environment.GetEnvironmentVariable("BAZA_SERWER") ?? "10.0.0.9";
        static readonly string SerwerXeon = Environment.GetEnvironmentVariable("BAZA_XEON") ?? "10.0.0.2";
        // Hasło konta label_user: zmienna środowiskowa BAZA_HASLO_METKI, domyślnie dotychczasowe.
        static readonly string Haslo = Environment.GetEnvironmentVariable("BAZA_HASLO_METKI") ?? "<password>";
        public bool OpenDB()
        {
            return OpenDB(GetConnectionStr(""));
        }
        public bool OpenDB(string ConnString)
        {
            try
            {
                ConnectionToDB = new Npgsql.NpgsqlConnection(ConnString);

                ConnectionToDB.Open();
            }
            catch (Exception error)
            {
                // The connection object stays assigned even when Open fails, so later calls see it
                // unopened.
                MessageBox.Show("Błąd otwarcia bazy (" + error.Message + ")");
                return false;
            }

            return true;
        }

        public int SQLCmd(string Command)
        {
            // Caps reconnects at one per call: the retried attempt runs with counter 1, so a
            // second connection error falls through.
            int counter = 0;
        retryCmd:
            try
            {
                NpgsqlCommand mycommand = new Npgsql.NpgsqlCommand(Command, ConnectionToDB);
                int result = 0;
                result = mycommand.ExecuteNonQuery();
                LastTimeErr = DateTime.Now;
                return result;
            }
            catch (Exception error)
            {
                // A duplicate key returns -1, as every other failure does, never a real
                // affected-row count.
                if(error.Message.ToLower().Contains("duplicate key"))
                    return -1;
                // Matching is by lowercase substring of the exception message, not by error code.
                if((error.Message.ToLower().Contains("broken") || error.Message.ToLower().Contains("not open")) && counter<1)
                {
                    counter++;
                    // A failed reopen is ignored, and the retry then fails and reaches the final
                    // error path.
                    try
                    {
                        ConnectionToDB.Close();
                        ConnectionToDB.Open();
                    }
                    catch
                    {

                    }
                    goto retryCmd;
                }
                // Any other failure, or a second connection failure, returns -1 and keeps its
                // message in errMsg.
                errMsg = error.Message;
                return -1;
            }
        }
        public object GetValueSQL(string Command)
        {
            int counter = 0;
            // Built once outside the retry label, so the retry reuses the same command on the
            // reopened connection.
            NpgsqlCommand mycommand = new Npgsql.NpgsqlCommand(Command, ConnectionToDB);
        rtry:
            try
            {
                object outresult = mycommand.ExecuteScalar();
                LastTimeErr = DateTime.Now;
                return outresult;
            }
            catch (Exception error)
            {
                if(error.Message.ToLower().Contains("unique"))
                {
                    // Unique violations give 0 instead of null, which SqlExist reads as false.
                    return 0;
                }
                if ((error.Message.ToLower().Contains("broken") || error.Message.ToLower().Contains("not open")) && counter < 1)
                {
                    counter++;
                    try
                    {
                        ConnectionToDB.Close();
                        ConnectionToDB.Open();
                    }
                    catch
                    {

                    }
                    goto rtry;
                }
            }
            // Other errors, or a second connection failure, end here with null, and errMsg is not
            // set on this path.
            return null;
        }
        public DataTable GetDTFromDB(String SQLCommand)
        {
            DataTable data = new DataTable();
            int counter = 0;
            tryRetr:
            try
            {

                // The shared adapter SQA gets a new SelectCommand on every call.
                SQA.SelectCommand = new Npgsql.NpgsqlCommand(SQLCommand, ConnectionToDB);
              
                SQA.Fill(data);
                LastTimeErr = DateTime.Now;
                return data;
            
            }
            catch (Exception error)
            {
                if ((error.Message.ToLower().Contains("broken") || error.Message.ToLower().Contains("not open")) && counter<1)
                {
                    counter++;
                    try
                    {
                        ConnectionToDB.Close();
                        ConnectionToDB.Open();
                    }
                    catch
                    {

                    }
                    goto tryRetr;
                }
                else
                {
                    errMsg = error.Message;

                    // On failure the caller gets null, never a partly filled table.
                    return null;
                }
            }
        }

        public bool SqlExist(String sql)
        {
            object outretdb = GetValueSQL(sql);
            if(outretdb==null)
                return false;
            try {
                // A scalar count of 3 gives true, while 0, a negative number or a value that
                // cannot convert gives false.
                if (Convert.ToInt32(outretdb) > 0)
                    return true;
                else
                    return false;
            }
            catch { return false; }
        }

        public void CloseConnectionDB()
        {
            if(ConnectionToDB!=null)
                ConnectionToDB.Close();
        }
        public static string GetConnectionStr(string dbName)
        {

                    // With pooling=false, Close ends the physical connection, so each reconnect
                    // opens a new server session.
                    return  $"Server={Serwer};Port=5432;User Id=label_user;" +
                     $"Password={Haslo};Database={dbName};pooling=false";
                

        }

        public static string GetConnectionStrXeon(string dbName)
        {

            // CommandTimeout=600 lets commands on this server run up to 600 seconds.
            return $"Server={SerwerXeon};Port=5432;User Id=label_user;" +
             $"Password={Haslo};Database={dbName}; CommandTimeout=600;pooling=false";


        }


        public void BeginTransaction()
        {
            // The result of SQLCmd is discarded, so a failed BEGIN, COMMIT or ROLLBACK is not
            // reported to the caller.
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


        public NpgsqlCommand GetCommand(String cmd)
        {
            // The command is bound to the current connection, and the caller executes and disposes
            // it.
            return new NpgsqlCommand(cmd, ConnectionToDB);
        }
        private Npgsql.NpgsqlDataAdapter SQA = new NpgsqlDataAdapter();
        /// <summary>
        /// Updated after every successful command, query or fill.
        /// </summary>
        DateTime LastTimeErr = DateTime.Now;
        private NpgsqlConnection ConnectionToDB;
    }
}
