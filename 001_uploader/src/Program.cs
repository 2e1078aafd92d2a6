/*
 * Updates and then starts wydrukkkitz.exe from the launcher's own folder, with a named mutex
 * keeping a second copy from running. If the program is missing, it offers to open the installer
 * from FTP. Otherwise it checks for a newer version and, if the user agrees, backs the executable
 * up to wydrukkkitz.bak, deletes it, runs MainForm to download the replacement and restores the
 * backup if none arrived. Whenever the executable then exists, the backup is removed and the
 * program is started with only the first command-line argument.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace uploader
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Created as owned, so WaitOne succeeds at once for the first instance; in a second
            // instance the mutex is held elsewhere, WaitOne times out after one second and that
            // instance exits.
            Mutex m = new Mutex(true, "uploader-produkcja");
            if (!m.WaitOne(1000, false))
            {
                System.Windows.Forms.MessageBox.Show("Uploader-Produkcja jest już uruchomiony");
                return;
            }
            FtpUpdater f = new FtpUpdater();

            if (File.Exists(Application.StartupPath + "\\wydrukkkitz.exe") == false)
            {
                if (System.Windows.Forms.MessageBox.Show("Brak programu " + Application.StartupPath + "\\wydrukkkitz.EXE\n\nCzy uruchomić instalator?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    string vers = f.GetVersion();
                    if (vers!=null) {
                        string st = "ftp://ftp.updates.example/wydrukkkitz/" + vers ;
                        System.Diagnostics.Process.Start(st);
                    }
                    // Each exit path calls GC.KeepAlive(m) so the mutex stays reachable, and
                    // therefore held, until Main returns.
                    GC.KeepAlive(m);
                    return;

                }

                else
                {
                    GC.KeepAlive(m);
                    return;
                }
            }
            else {
                
               
                // False also covers a failed check, in which case the existing program is still
                // launched below.
                if (f.checkVersion()==true) {
                    if (System.Windows.Forms.MessageBox.Show("Jest nowa wersja , pobrać?","",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
                        try
                        {
                            // The File.Copy below does not overwrite, so the old backup must go
                            // first; the Exists check after the delete catches a backup that still
                            // remains.
                            File.Delete(Application.StartupPath + "\\wydrukkkitz.bak");
                        
                        }
                        catch {
                            MessageBox.Show("Nie mogę skasować backup: " + Application.StartupPath + "\\wydrukkkitz.BAK\n\nSkasuj go ręcznie i spróbuj ponownie");
                            GC.KeepAlive(m);
                            return;
                        
                        }


                        if (File.Exists(Application.StartupPath + "\\wydrukkkitz.bak")==true) {
                            MessageBox.Show("Nie mogę skasować backup: " + Application.StartupPath + "\\wydrukkkitz.BAK\n\nSkasuj go ręcznie i spróbuj ponownie");
                            GC.KeepAlive(m);
                            return;
                        
                        
                        
                        }


                        try
                        {
                              File.Copy(Application.StartupPath + "\\wydrukkkitz.exe", Application.StartupPath + "\\wydrukkkitz.bak");
                            }
                        catch {

                            MessageBox.Show("Nie mogę skopiować programu " + Application.StartupPath + "\\wydrukkkitz.EXE\n\ndo:\n\n" + Application.StartupPath + "\\wydrukkkitz.BAK\n\n");
                            GC.KeepAlive(m);
                            return;
                        
                        }


                        // Up to three attempts one second apart for a file that is briefly locked;
                        // the loop ends early once both the executable and any leftover .$$$ file
                        // are gone.
                        for (int i = 0; i < 3; i++)
                        {
                            try 
                            { 
                             File.Delete(Application.StartupPath + "\\wydrukkkitz.exe");
                            File.Delete(Application.StartupPath + "\\wydrukkkitz.$$$");

                                if (File.Exists(Application.StartupPath + "\\wydrukkkitz.exe") == false && File.Exists(Application.StartupPath + "\\wydrukkkitz.$$$") == false)
                                {
                                    break;
                                }
                                
                            }
                            catch
                            {



                            }

                            Thread.Sleep(1000);
                        
                        }

                    // Updating stops if either file survived, leaving the backup in place.
                    if (File.Exists(Application.StartupPath + "\\wydrukkkitz.exe")==true) {
                        System.Windows.Forms.MessageBox.Show("Nie można skasować pliku: \n\n" + Application.StartupPath + "\\wydrukkkitz.EXE\n\nWyłącz program i skasuj plik ręcznie");
                        GC.KeepAlive(m);
                        return;
                    
                    
                    }
                    if (File.Exists(Application.StartupPath + "\\wydrukkkitz.$$$") == true)
                    {
                        System.Windows.Forms.MessageBox.Show("Nie można skasować pliku: \n\n" + Application.StartupPath + "\\wydrukkkitz.$$$\n\nWyłącz program i skasuj plik ręcznie");
                        GC.KeepAlive(m);
                        return;


                    }
                    // Blocks until MainForm closes, that is, when the download thread has ended or
                    // its 30-second limit has passed.
                    Application.Run(new MainForm());

                    // A missing executable is the download's failure signal, so the backup is
                    // moved back into place.
                    if (File.Exists(Application.StartupPath + "\\wydrukkkitz.exe") == false)
                    {
                        File.Move(Application.StartupPath + "\\wydrukkkitz.bak", Application.StartupPath + "\\wydrukkkitz.exe");
                        System.Windows.Forms.MessageBox.Show("Nie udało się ściągnąć nowej wersji, spróbuj później");
                    }
                        

                    
                    
                    
                    }

                
                
                }

                // Reached both after an update and when none was needed or accepted; deleting the
                // backup here means a successful update keeps no .bak.
                if (File.Exists(Application.StartupPath + "\\wydrukkkitz.exe") == true)
                {
                    File.Delete(Application.StartupPath + "\\wydrukkkitz.bak");
                    if (args.Length != 0)
                    {
                        // Only args[0] is forwarded; further arguments are dropped.
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\wydrukkkitz.exe", args[0]);
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\wydrukkkitz.exe");
                    }
                }
                    GC.KeepAlive(m);
             }
        }
    }
}
