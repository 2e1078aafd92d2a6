namespace LabelPrinting
{
    partial class Offline
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Offline));
            this.label1 = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.btZanknij = new System.Windows.Forms.Button();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLewy = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbGorny = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDrukarki = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNazwa = new System.Windows.Forms.TextBox();
            this.btDuplikat = new System.Windows.Forms.Button();
            this.btEdytuj = new System.Windows.Forms.Button();
            this.btWlacz = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbDataProdukcji = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.tbUwagi = new System.Windows.Forms.TextBox();
            this.dg = new System.Windows.Forms.DataGridView();
            this.lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uwaga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nr_zlecenia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wersja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uwagi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwa_wyr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data_prod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_nag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flaga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbNrZlecenia = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbUwaga = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "SN:";
            // 
            // tbSN
            // 
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSN.Location = new System.Drawing.Point(54, 18);
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(144, 29);
            this.tbSN.TabIndex = 1;
            this.tbSN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSN_KeyDown);
            // 
            // btZanknij
            // 
            this.btZanknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZanknij.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btZanknij.Location = new System.Drawing.Point(543, 566);
            this.btZanknij.Name = "btZanknij";
            this.btZanknij.Size = new System.Drawing.Size(120, 46);
            this.btZanknij.TabIndex = 3;
            this.btZanknij.Text = "Zamknij";
            this.btZanknij.UseVisualStyleBackColor = true;
            this.btZanknij.Click += new System.EventHandler(this.btZanknij_Click);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDrukuj.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btDrukuj.Location = new System.Drawing.Point(795, 564);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(120, 46);
            this.btDrukuj.TabIndex = 4;
            this.btDrukuj.Text = "Drukuj [ALT+P]";
            this.btDrukuj.UseVisualStyleBackColor = true;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Lewy ";
            // 
            // tbLewy
            // 
            this.tbLewy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbLewy.Location = new System.Drawing.Point(20, 37);
            this.tbLewy.Name = "tbLewy";
            this.tbLewy.Size = new System.Drawing.Size(43, 20);
            this.tbLewy.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.tbGorny);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbLewy);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(256, 558);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(188, 65);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Marginesy";
            // 
            // tbGorny
            // 
            this.tbGorny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbGorny.Location = new System.Drawing.Point(88, 37);
            this.tbGorny.Name = "tbGorny";
            this.tbGorny.Size = new System.Drawing.Size(43, 20);
            this.tbGorny.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(85, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Górny";
            // 
            // cbDrukarki
            // 
            this.cbDrukarki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDrukarki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDrukarki.FormattingEnabled = true;
            this.cbDrukarki.Location = new System.Drawing.Point(15, 571);
            this.cbDrukarki.Name = "cbDrukarki";
            this.cbDrukarki.Size = new System.Drawing.Size(235, 21);
            this.cbDrukarki.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 555);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Drukarka";
            // 
            // tbNazwa
            // 
            this.tbNazwa.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazwa.Location = new System.Drawing.Point(204, 18);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.ReadOnly = true;
            this.tbNazwa.Size = new System.Drawing.Size(711, 29);
            this.tbNazwa.TabIndex = 9;
            // 
            // btDuplikat
            // 
            this.btDuplikat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDuplikat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btDuplikat.Location = new System.Drawing.Point(669, 566);
            this.btDuplikat.Name = "btDuplikat";
            this.btDuplikat.Size = new System.Drawing.Size(120, 46);
            this.btDuplikat.TabIndex = 10;
            this.btDuplikat.Text = "Duplikat";
            this.btDuplikat.UseVisualStyleBackColor = true;
            this.btDuplikat.Click += new System.EventHandler(this.btDuplikat_Click);
            // 
            // btEdytuj
            // 
            this.btEdytuj.Enabled = false;
            this.btEdytuj.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btEdytuj.Location = new System.Drawing.Point(16, 64);
            this.btEdytuj.Name = "btEdytuj";
            this.btEdytuj.Size = new System.Drawing.Size(120, 46);
            this.btEdytuj.TabIndex = 11;
            this.btEdytuj.Text = "Edytuj [ALT+Y]";
            this.btEdytuj.UseVisualStyleBackColor = true;
            this.btEdytuj.Click += new System.EventHandler(this.btEdytuj_Click);
            // 
            // btWlacz
            // 
            this.btWlacz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btWlacz.Location = new System.Drawing.Point(301, 64);
            this.btWlacz.Name = "btWlacz";
            this.btWlacz.Size = new System.Drawing.Size(120, 46);
            this.btWlacz.TabIndex = 13;
            this.btWlacz.Text = "Włącz [ALT+J]";
            this.btWlacz.UseVisualStyleBackColor = true;
            this.btWlacz.Click += new System.EventHandler(this.btWlacz_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Location = new System.Drawing.Point(444, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 46);
            this.button1.TabIndex = 14;
            this.button1.Text = "Produkuj [ALT+W]";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btProdukuj_Click);
            // 
            // label5
            // 
            this.label5.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(570, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "Data produkcji:";
            // 
            // tbDataProdukcji
            // 
            this.tbDataProdukcji.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.tbDataProdukcji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDataProdukcji.Location = new System.Drawing.Point(691, 85);
            this.tbDataProdukcji.Name = "tbDataProdukcji";
            this.tbDataProdukcji.ReadOnly = true;
            this.tbDataProdukcji.Size = new System.Drawing.Size(224, 22);
            this.tbDataProdukcji.TabIndex = 16;
            // 
            // btZapisz
            // 
            this.btZapisz.Enabled = false;
            this.btZapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btZapisz.Location = new System.Drawing.Point(159, 64);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(120, 46);
            this.btZapisz.TabIndex = 17;
            this.btZapisz.Text = "Zapisz [ALT+I]";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // tbUwagi
            // 
            this.tbUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUwagi.ForeColor = System.Drawing.Color.Red;
            this.tbUwagi.Location = new System.Drawing.Point(16, 472);
            this.tbUwagi.Name = "tbUwagi";
            this.tbUwagi.Size = new System.Drawing.Size(899, 20);
            this.tbUwagi.TabIndex = 18;
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lp,
            this.uwaga,
            this.nr_zlecenia,
            this.kod,
            this.nazwa,
            this.sn,
            this.wersja,
            this.kto,
            this.linia,
            this.uwagi,
            this.nazwa_wyr,
            this.id,
            this.data_prod,
            this.id_nag,
            this.flaga});
            this.dg.Location = new System.Drawing.Point(16, 116);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(899, 350);
            this.dg.TabIndex = 19;
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellLeave);
            this.dg.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellValueChanged);
            this.dg.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_RowEnter);
            this.dg.Leave += new System.EventHandler(this.dg_Leave);
            // 
            // lp
            // 
            this.lp.DataPropertyName = "lp";
            this.lp.HeaderText = "Lp";
            this.lp.Name = "lp";
            this.lp.ReadOnly = true;
            this.lp.Width = 30;
            // 
            // uwaga
            // 
            this.uwaga.DataPropertyName = "uwaga";
            this.uwaga.HeaderText = "nic";
            this.uwaga.Name = "uwaga";
            this.uwaga.ReadOnly = true;
            this.uwaga.Visible = false;
            // 
            // nr_zlecenia
            // 
            this.nr_zlecenia.DataPropertyName = "nr_zlecenia";
            this.nr_zlecenia.HeaderText = "nic";
            this.nr_zlecenia.Name = "nr_zlecenia";
            this.nr_zlecenia.ReadOnly = true;
            this.nr_zlecenia.Visible = false;
            // 
            // kod
            // 
            this.kod.DataPropertyName = "kod";
            this.kod.HeaderText = "Kod";
            this.kod.Name = "kod";
            this.kod.ReadOnly = true;
            this.kod.Width = 50;
            // 
            // nazwa
            // 
            this.nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nazwa.DataPropertyName = "nazwa";
            this.nazwa.HeaderText = "Nazwa";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            // 
            // sn
            // 
            this.sn.DataPropertyName = "sn";
            this.sn.HeaderText = "SN";
            this.sn.Name = "sn";
            this.sn.ReadOnly = true;
            // 
            // wersja
            // 
            this.wersja.DataPropertyName = "wersja";
            this.wersja.HeaderText = "Wersja";
            this.wersja.Name = "wersja";
            this.wersja.ReadOnly = true;
            this.wersja.Width = 70;
            // 
            // kto
            // 
            this.kto.DataPropertyName = "id_pracownika";
            this.kto.HeaderText = "Pracownik";
            this.kto.Name = "kto";
            this.kto.ReadOnly = true;
            // 
            // linia
            // 
            this.linia.DataPropertyName = "linia";
            this.linia.HeaderText = "Linia";
            this.linia.Name = "linia";
            this.linia.ReadOnly = true;
            this.linia.Width = 30;
            // 
            // uwagi
            // 
            this.uwagi.DataPropertyName = "uwagi";
            this.uwagi.HeaderText = "Uwagi";
            this.uwagi.Name = "uwagi";
            this.uwagi.ReadOnly = true;
            this.uwagi.Width = 170;
            // 
            // nazwa_wyr
            // 
            this.nazwa_wyr.DataPropertyName = "nazwa_wyr";
            this.nazwa_wyr.HeaderText = "nic";
            this.nazwa_wyr.Name = "nazwa_wyr";
            this.nazwa_wyr.ReadOnly = true;
            this.nazwa_wyr.Visible = false;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "nic";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // data_prod
            // 
            this.data_prod.DataPropertyName = "data_prod";
            this.data_prod.HeaderText = "nic";
            this.data_prod.Name = "data_prod";
            this.data_prod.ReadOnly = true;
            this.data_prod.Visible = false;
            // 
            // id_nag
            // 
            this.id_nag.DataPropertyName = "id_nag";
            this.id_nag.HeaderText = "nic";
            this.id_nag.Name = "id_nag";
            this.id_nag.ReadOnly = true;
            this.id_nag.Visible = false;
            // 
            // flaga
            // 
            this.flaga.DataPropertyName = "flaga";
            this.flaga.HeaderText = "nic";
            this.flaga.Name = "flaga";
            this.flaga.ReadOnly = true;
            this.flaga.Visible = false;
            // 
            // tbNrZlecenia
            // 
            this.tbNrZlecenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNrZlecenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNrZlecenia.Location = new System.Drawing.Point(691, 50);
            this.tbNrZlecenia.Name = "tbNrZlecenia";
            this.tbNrZlecenia.ReadOnly = true;
            this.tbNrZlecenia.Size = new System.Drawing.Size(224, 22);
            this.tbNrZlecenia.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(570, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "Nr zlecenia:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 505);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Uwagi:";
            // 
            // tbUwaga
            // 
            this.tbUwaga.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUwaga.Location = new System.Drawing.Point(54, 502);
            this.tbUwaga.Name = "tbUwaga";
            this.tbUwaga.ReadOnly = true;
            this.tbUwaga.Size = new System.Drawing.Size(861, 20);
            this.tbUwaga.TabIndex = 23;
            // 
            // Offline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 630);
            this.Controls.Add(this.tbUwaga);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbNrZlecenia);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.tbUwagi);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.tbDataProdukcji);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btWlacz);
            this.Controls.Add(this.btEdytuj);
            this.Controls.Add(this.btDuplikat);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDrukarki);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.btZanknij);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "Offline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KK";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Offline_FormClosing);
            this.Load += new System.EventHandler(this.Offline_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Offline_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSN;
        private System.Windows.Forms.Button btZanknij;
        private System.Windows.Forms.Button btDrukuj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLewy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbDrukarki;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbGorny;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbNazwa;
        private System.Windows.Forms.Button btDuplikat;
        private System.Windows.Forms.Button btEdytuj;
        private System.Windows.Forms.Button btWlacz;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDataProdukcji;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.TextBox tbUwagi;
        private System.Windows.Forms.DataGridView dg;
        private System.Windows.Forms.TextBox tbNrZlecenia;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbUwaga;
        private System.Windows.Forms.DataGridViewTextBoxColumn lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn uwaga;
        private System.Windows.Forms.DataGridViewTextBoxColumn nr_zlecenia;
        private System.Windows.Forms.DataGridViewTextBoxColumn kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn sn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wersja;
        private System.Windows.Forms.DataGridViewTextBoxColumn kto;
        private System.Windows.Forms.DataGridViewTextBoxColumn linia;
        private System.Windows.Forms.DataGridViewTextBoxColumn uwagi;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwa_wyr;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn data_prod;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nag;
        private System.Windows.Forms.DataGridViewTextBoxColumn flaga;
    }
}
