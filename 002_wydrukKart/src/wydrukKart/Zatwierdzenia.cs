/*
 * A dialog lists a caller-supplied DataTable of confirmations (number, name, date) in a read-only
 * grid and returns the hidden pid of the chosen row. Wybierz stores pid in id_zatw, sets ok and
 * closes. Anuluj closes with ok still false, so ok shows whether id_zatw is meaningful.
 */
using sql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace wydrukKart
{
    public class Zatwierdzenia : servis.controls.myForm
    {
        public bool ok;
        public int id_zatw;
        private DataTable dt;
        private DataGridView dgZatwierdzenia;
        private Button btWybierz;
        private Button btAnuluj;
        private DataGridViewTextBoxColumn zatwierdzenie;
        private DataGridViewTextBoxColumn nazwa;
        private DataGridViewTextBoxColumn data;
        private DataGridViewTextBoxColumn pid;
        private IContainer components = null;

        public Zatwierdzenia(DataTable dt)
        {
            this.InitializeComponent();
            // The table is kept and bound to the grid in the Load handler.
            this.dt = dt;
        }

        private void Zatwierdzenia_Load(object sender, EventArgs e)
        {
            // Columns bind by DataPropertyName: zatwierdzenie, nazwa, data_zatw and the hidden
            // pid.
            dgZatwierdzenia.DataSource = dt;
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast needs pid to hold an Int32. If the cast fails or there is no current
                // row, the catch ignores it, leaving ok false and the dialog open.
                id_zatw = (int)dgZatwierdzenia.CurrentRow.Cells["pid"].Value;
                ok = true; 
                this.Close();
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgZatwierdzenia = new System.Windows.Forms.DataGridView();
            this.btWybierz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.zatwierdzenie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgZatwierdzenia)).BeginInit();
            this.SuspendLayout();
            // 
            // dgZatwierdzenia
            // 
            this.dgZatwierdzenia.AllowUserToAddRows = false;
            this.dgZatwierdzenia.AllowUserToDeleteRows = false;
            this.dgZatwierdzenia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dgZatwierdzenia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgZatwierdzenia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zatwierdzenie,
            this.nazwa,
            this.data,
            this.pid});
            this.dgZatwierdzenia.Location = new System.Drawing.Point(12, 23);
            this.dgZatwierdzenia.Name = "dgZatwierdzenia";
            this.dgZatwierdzenia.ReadOnly = true;
            this.dgZatwierdzenia.RowHeadersVisible = false;
            this.dgZatwierdzenia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgZatwierdzenia.Size = new System.Drawing.Size(694, 233);
            this.dgZatwierdzenia.TabIndex = 0;
            // 
            // btWybierz
            // 
            this.btWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btWybierz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWybierz.Location = new System.Drawing.Point(631, 262);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size(75, 23);
            this.btWybierz.TabIndex = 1;
            this.btWybierz.Text = "Wybierz";
            this.btWybierz.UseVisualStyleBackColor = true;
            this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAnuluj.Location = new System.Drawing.Point(550, 262);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // zatwierdzenie
            // 
            this.zatwierdzenie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.zatwierdzenie.DataPropertyName = "zatwierdzenie";
            this.zatwierdzenie.HeaderText = "Nr zatwierdzenia";
            this.zatwierdzenie.Name = "zatwierdzenie";
            this.zatwierdzenie.ReadOnly = true;
            this.zatwierdzenie.Width = 200;
            // 
            // nazwa
            // 
            this.nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nazwa.DataPropertyName = "nazwa";
            this.nazwa.HeaderText = "Nazwa";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            // 
            // data
            // 
            this.data.DataPropertyName = "data_zatw";
            this.data.HeaderText = "Data";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            // 
            // pid
            // 
            this.pid.DataPropertyName = "pid";
            this.pid.HeaderText = "pid";
            this.pid.Name = "pid";
            this.pid.ReadOnly = true;
            this.pid.Visible = false;
            // 
            // Zatwierdzenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 297);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.dgZatwierdzenia);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Zatwierdzenia";
            this.Text = "Zatwierdzenia";
            this.PlainWindow = true;
            this.Load += new System.EventHandler(this.Zatwierdzenia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZatwierdzenia)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
