using System;
using System.Net;
using Newtonsoft.Json;

namespace LabelPrinting
{
    /// <summary>
    /// Checks a register's firmware against the decisions database on the intranet. The service's
    /// address is the setting INTRANET_ADRES.
    /// </summary>
    public class RestClient
    {
        static readonly string Adres = Environment.GetEnvironmentVariable("INTRANET_ADRES") ?? "http://intranet/decyzje";

        /// <summary>
        /// GET {Adres}/firmware/{kodWyr} answers the JSON list of the firmware current for that
        /// product code. true only when firmware is on it; false when it is not or the call fails.
        /// </summary>
        public bool CzyFirmwareOk(int kodWyr, string firmware)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    string[] aktualne = JsonConvert.DeserializeObject<string[]>(wc.DownloadString(string.Format("{0}/firmware/{1}", Adres, kodWyr)));
                    return Array.IndexOf(aktualne, firmware) >= 0;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
