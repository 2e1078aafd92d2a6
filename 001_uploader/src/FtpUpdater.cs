/*
 * Finds a wydrukkkitz_ installer in an FTP update folder, compares the version in its name with
 * the local wydrukkkitz.exe, and downloads the program plus the files named in a lista manifest
 * into the startup folder. GetVersion and checkVersion both scan the listing from GetFilesFtp, and
 * checkVersion hands the found name to porownanie. Dowload runs on MainForm's worker thread. It
 * saves each file under a .$$$ temp name first and replaces the real file only after the transfer.
 */
using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Diagnostics;
using System.Windows.Forms;

namespace uploader
{
    class FtpUpdater
    {
        /// <summary>
        /// Returns the part after the first '/' of the first listing entry whose lower-cased name
        /// starts with wydrukkkitz_, or null after a message if none matches. An entry without '/'
        /// makes s[1] throw, which the catch reports as a connection failure.
        /// </summary>
        public string GetVersion()
        {
            try
            {
                string[] files = GetFilesFtp();
                for (int i = 0; i < files.Length; i++) {
                     string[] s=files[i].Split('/');
                   
                   if (s[1].ToLower().StartsWith("wydrukkkitz_")== true ){
                       return s[1];
                   }

               }
                System.Windows.Forms.MessageBox.Show("Brak instalatora na ftp.updates.example/produkcja/wydrukkkitz_v*.exe");



            }
            catch {
                MessageBox.Show("Brak połączenia z internetem. Nie można sprawdzić aktualności wersji programu");



            }
            return null;

       }
        /// <summary>
        /// True only when an installer is listed and porownanie finds that its version differs from
        /// the local one; no installer, a failed listing or any exception shows a message and
        /// yields false.
        /// </summary>
        public bool checkVersion() {
            try
            {
                string[] files = GetFilesFtp();
                string nazwa = "";
                for (int i = 0; i < files.Length; i++)
                {
                    string[] s = files[i].Split('/');

                    if (s[1].ToLower().StartsWith("wydrukkkitz_") == true)
                    {
                        nazwa = s[1];
                        break;
                    }

                }
                if (nazwa == "") {
                    System.Windows.Forms.MessageBox.Show("Brak instalatora na ftp.updates.example/produkcja/wydrukkkitz_v*.exe");
                    return false;
                }

                if (porownanie(nazwa) == true)
                {
                    return true;
                }
                else { return false; }


            }
            catch {
                System.Windows.Forms.MessageBox.Show("Brak połączenia z internetem. Nie można sprawdzić aktualności wersji programu");
                return false; 
 
            }
        
        
        }

        public void Dowload()
        {
            // Any failure ends the update without wydrukkkitz.exe, so Main restores it from
            // wydrukkkitz.bak and tells the user.
            try
            {
                WebClient tt = new WebClient();
                tt.Credentials = new NetworkCredential("ftp", "ftp");
                tt.DownloadFile("ftp://ftp.updates.example/produkcja/wydrukkkitz.exe", Application.StartupPath + "\\wydrukkkitz.$$$");
                System.Threading.Thread.Sleep(500);
                // A failed rename is ignored and the manifest step still runs; the missing
                // wydrukkkitz.exe is what later tells Main the update failed.
                try
                {
                    File.Move(Application.StartupPath + "\\wydrukkkitz.$$$", Application.StartupPath + "\\wydrukkkitz.exe");
                }
                catch
                {
                
            
                }

                tt.DownloadFile("ftp://ftp.updates.example/produkcja/lista", Application.StartupPath + "\\lista.$$$");
                // A file that can't be replaced fails the whole update (the catch below).
                File.Delete (Application.StartupPath + "\\lista");
                File.Move(Application.StartupPath + "\\lista.$$$", Application.StartupPath + "\\lista");

                string[] lis = File.ReadAllLines(Application.StartupPath + "\\lista");
                foreach (string ss in lis) {
                    // Manifest lines are names relative to the startup folder; a line whose target
                    // or temp path resolves outside it, such as ..\x.dll, is skipped.
                    if (!InStartupFolder(Application.StartupPath + string.Format("\\{0}", ss)) || !InStartupFolder(Application.StartupPath + string.Format("\\{0}.$$$", ss)))
                    {
                        continue;
                    }
                    tt.DownloadFile(string.Format("ftp://ftp.updates.example/produkcja/{0}", ss), Application.StartupPath + string.Format("\\{0}.$$$", ss));
                    File.Delete(Application.StartupPath + string.Format("\\{0}", ss));
                    File.Move(Application.StartupPath + string.Format("\\{0}.$$$", ss), Application.StartupPath + string.Format("\\{0}", ss));
                }
        
        
            }
            catch
            {
                File.Delete(Application.StartupPath + "\\wydrukkkitz.exe");
            }
        }

        /// <summary>
        /// Normalizes both paths, so .. segments collapse, and requires the startup folder plus one
        /// trailing separator as a prefix: C:\app\x passes but C:\apple\x does not. Case is
        /// ignored.
        /// </summary>
        private static bool InStartupFolder(string path)
        {
            string baseDir = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Example: wydrukkkitz_v1.2.3.4.exe splits on '_', 'v' and '.' into wydrukkkitz, an empty
        /// string, 1, 2, 3, 4, exe, so indexes 2 to 5 give 1.2.3.4. That text is compared with the
        /// four trimmed parts of the local FileVersion, and any mismatch, older or newer, returns
        /// true.
        /// </summary>
        private bool porownanie(string minim)
        {
            string[] s1 = minim.Split('_', 'v', '.');
            string minim1 = s1[2] + "." + s1[3] + "." + s1[4] + "." + s1[5];
            string[] s = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\wydrukkkitz.exe").FileVersion.Split('.');
            if (minim1 == s[0].Trim() + "." + s[1].Trim() + "." + s[2].Trim() + "." + s[3].Trim())
            {
                return false;
            }
            else
            {
                return true;
            }


        }


        /// <summary>
        /// Requests a name-only listing, turns each reply byte into one char, and splits on CRLF,
        /// dropping blank entries; exceptions propagate to the callers.
        /// </summary>
        private string[] GetFilesFtp()
        {
            string lstDirectory = "";
            FtpWebRequest reqFTP = WebRequest.Create(@"ftp://ftp.updates.example/produkcja") as FtpWebRequest;
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;

            reqFTP.Credentials = new NetworkCredential("ftp", "ftp");
            reqFTP.UsePassive = true;
            reqFTP.KeepAlive = false;
            StringWriter myStringWriter = new StringWriter();


            using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            {
                int data;
                while ((data = responseStream.ReadByte()) != -1)
                    lstDirectory += Convert.ToChar(data);

                responseStream.Close();
                response.Close();
            }
            string[] directoryList = { "\r\n" };

            string[] lstDirectoryArray = lstDirectory.Split(directoryList, StringSplitOptions.RemoveEmptyEntries);
            return lstDirectoryArray;
        }
    }
}
