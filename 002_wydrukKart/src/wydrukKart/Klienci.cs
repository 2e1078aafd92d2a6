/*
 * A dialog shows a caller-supplied DataTable of customers in a read-only, full-row-select grid for
 * the user to pick one. Wybierz copies the current row's podatnik, nip and id cells into dane,
 * sets ok and closes the form. Anuluj only closes it. ok stays false unless a row was copied, so
 * ok shows whether dane holds a selection.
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
    public class Klienci : servis.controls.myForm
    {
        /// <summary>
        /// ok is true only after btWybierz_Click has filled dane without an exception.
        /// </summary>
        public bool ok;
        public sql.klient.dane dane = new sql.klient.dane();
        private DataTable dt;
        private DataGridView dgKlienci;
        private Button btWybierz;
        private Button btAnuluj;
        private DataGridViewTextBoxColumn podatnik;
        private DataGridViewTextBoxColumn nip;
        private DataGridViewTextBoxColumn mf;
        private DataGridViewTextBoxColumn przyczyna1;
        private DataGridViewTextBoxColumn przyczyna2;
        private DataGridViewTextBoxColumn id;
        private IContainer components = null;

        public Klienci(DataTable dt)
        {
            this.InitializeComponent();
            // The table is only stored here; the grid gets it when the form loads.
            this.dt = dt;
        }

        private void Zatwierdzenia_Load(object sender, EventArgs e)
        {
            // Grid columns bind by DataPropertyName. The table's podatnik, nip, mf, przyczyna1,
            // przyczyna2 and id columns fill them, and id stays hidden.
            dgKlienci.DataSource = dt;
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            try
            {
                // The name shown in the podatnik column is stored in dane.adres.
                dane.adres = dgKlienci.CurrentRow.Cells["podatnik"].Value.ToString();
                dane.nip = dgKlienci.CurrentRow.Cells["nip"].Value.ToString();
                // The unboxing cast needs an Int32 in id. On failure, or with no current row, the
                // exception is swallowed. dane may then hold adres and nip already, while ok stays
                // false and the form stays open.
                dane.id = (int)dgKlienci.CurrentRow.Cells["id"].Value;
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
            this.dgKlienci = new System.Windows.Forms.DataGridView();
            this.btWybierz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.podatnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.przyczyna1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.przyczyna2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgKlienci)).BeginInit();
            this.SuspendLayout();
            // 
            // dgKlienci
            // 
            this.dgKlienci.AllowUserToAddRows = false;
            this.dgKlienci.AllowUserToDeleteRows = false;
            this.dgKlienci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dgKlienci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKlienci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.podatnik,
            this.nip,
            this.mf,
            this.przyczyna1,
            this.przyczyna2,
            this.id});
            this.dgKlienci.Location = new System.Drawing.Point(12, 23);
            this.dgKlienci.Name = "dgKlienci";
            this.dgKlienci.ReadOnly = true;
            this.dgKlienci.RowHeadersVisible = false;
            this.dgKlienci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKlienci.Size = new System.Drawing.Size(884, 233);
            this.dgKlienci.TabIndex = 0;
            // 
            // btWybierz
            // 
            this.btWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btWybierz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWybierz.Location = new System.Drawing.Point(821, 262);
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
            this.btAnuluj.Location = new System.Drawing.Point(740, 262);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // podatnik
            // 
            this.podatnik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.podatnik.DataPropertyName = "podatnik";
            this.podatnik.HeaderText = "Nazwa";
            this.podatnik.Name = "podatnik";
            this.podatnik.ReadOnly = true;
            // 
            // nip
            // 
            this.nip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nip.DataPropertyName = "nip";
            this.nip.HeaderText = "Nip";
            this.nip.Name = "nip";
            this.nip.ReadOnly = true;
            // 
            // mf
            // 
            this.mf.DataPropertyName = "mf";
            this.mf.HeaderText = "MF";
            this.mf.Name = "mf";
            this.mf.ReadOnly = true;
            // 
            // przyczyna1
            // 
            this.przyczyna1.DataPropertyName = "przyczyna1";
            this.przyczyna1.HeaderText = "Zakończona US";
            this.przyczyna1.Name = "przyczyna1";
            this.przyczyna1.ReadOnly = true;
            this.przyczyna1.Width = 150;
            // 
            // przyczyna2
            // 
            this.przyczyna2.DataPropertyName = "przyczyna2";
            this.przyczyna2.HeaderText = "Zakończona BOK";
            this.przyczyna2.Name = "przyczyna2";
            this.przyczyna2.ReadOnly = true;
            this.przyczyna2.Width = 150;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // Klienci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 297);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.dgKlienci);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Klienci";
            this.Text = "Wybierz klienta do EKKR";
            this.PlainWindow = true;
            this.Load += new System.EventHandler(this.Zatwierdzenia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgKlienci)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
