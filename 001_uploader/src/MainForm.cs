/*
 * Shows a progress window while FtpUpdater.Dowload runs on its own thread, closing when that
 * thread ends or 30 seconds after the form was created.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace uploader
{
    public partial class MainForm : Form
    {
        Thread t;
        DateTime dt1 = DateTime.Now;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            FtpUpdater f = new FtpUpdater();
            t=new Thread (new ThreadStart (f.Dowload)) ;
            t.Start();
            this.timer1.Enabled = true;
                   


        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!t.IsAlive || (DateTime.Now - dt1).TotalSeconds>30) {
                try
                {
                    if (t.IsAlive) t.Abort();
                }
                catch
                {
                }
                this.Close(); 
            }
            try
            {
                // Rises by 3 per 500 ms tick; the step past the default maximum of 100 throws and
                // is ignored, so the bar halts at 99.
                this.progressBar1.Value += 3;
            }
            catch { }
           
        }


       }
}
