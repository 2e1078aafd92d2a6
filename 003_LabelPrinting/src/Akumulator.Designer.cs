namespace LabelPrinting
{
    partial class Akumulator
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Akumulator));
            this.label1 = new System.Windows.Forms.Label();
            this.tbZlecenie = new System.Windows.Forms.TextBox();
            this.tbIndeks = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbAkuSN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbLadSN = new System.Windows.Forms.TextBox();
            this.lbLad = new System.Windows.Forms.Label();
            this.btZamknij = new System.Windows.Forms.Button();
            this.tbKod = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb600dpi = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr zlecenia";
            // 
            // tbZlecenie
            // 
            this.tbZlecenie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbZlecenie.Location = new System.Drawing.Point(15, 46);
            this.tbZlecenie.Name = "tbZlecenie";
            this.tbZlecenie.Size = new System.Drawing.Size(273, 24);
            this.tbZlecenie.TabIndex = 0;
            this.tbZlecenie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbZlecenie_KeyDown);
            // 
            // tbIndeks
            // 
            this.tbIndeks.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbIndeks.Location = new System.Drawing.Point(15, 103);
            this.tbIndeks.Name = "tbIndeks";
            this.tbIndeks.Size = new System.Drawing.Size(189, 24);
            this.tbIndeks.TabIndex = 4;
            this.tbIndeks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbIndeks_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nr materiału";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(15, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(273, 2);
            this.panel1.TabIndex = 5;
            // 
            // tbAkuSN
            // 
            this.tbAkuSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAkuSN.Location = new System.Drawing.Point(15, 163);
            this.tbAkuSN.Name = "tbAkuSN";
            this.tbAkuSN.Size = new System.Drawing.Size(273, 24);
            this.tbAkuSN.TabIndex = 7;
            this.tbAkuSN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAkuSN_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "SN akumulatora";
            // 
            // tbLadSN
            // 
            this.tbLadSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLadSN.Location = new System.Drawing.Point(15, 212);
            this.tbLadSN.Name = "tbLadSN";
            this.tbLadSN.Size = new System.Drawing.Size(273, 24);
            this.tbLadSN.TabIndex = 9;
            this.tbLadSN.Visible = false;
            this.tbLadSN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLadSN_KeyDown);
            // 
            // lbLad
            // 
            this.lbLad.AutoSize = true;
            this.lbLad.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbLad.Location = new System.Drawing.Point(12, 193);
            this.lbLad.Name = "lbLad";
            this.lbLad.Size = new System.Drawing.Size(96, 18);
            this.lbLad.TabIndex = 8;
            this.lbLad.Text = "SN ładowarki";
            this.lbLad.Visible = false;
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(178, 252);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(110, 34);
            this.btZamknij.TabIndex = 10;
            this.btZamknij.Text = "Zamnkij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // tbKod
            // 
            this.tbKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKod.Location = new System.Drawing.Point(210, 103);
            this.tbKod.Name = "tbKod";
            this.tbKod.ReadOnly = true;
            this.tbKod.Size = new System.Drawing.Size(78, 24);
            this.tbKod.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(207, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "Kod";
            // 
            // cb600dpi
            // 
            this.cb600dpi.AutoSize = true;
            this.cb600dpi.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cb600dpi.Location = new System.Drawing.Point(3, 7);
            this.cb600dpi.Name = "cb600dpi";
            this.cb600dpi.Size = new System.Drawing.Size(58, 17);
            this.cb600dpi.TabIndex = 13;
            this.cb600dpi.Text = "600dpi";
            this.cb600dpi.UseVisualStyleBackColor = true;
            // 
            // Akumulator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 298);
            this.Controls.Add(this.cb600dpi);
            this.Controls.Add(this.tbKod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tbLadSN);
            this.Controls.Add(this.lbLad);
            this.Controls.Add(this.tbAkuSN);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbIndeks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbZlecenie);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Akumulator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Akumulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Akumulator_FormClosing);
            this.Load += new System.EventHandler(this.Akumulator_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbZlecenie;
        private System.Windows.Forms.TextBox tbIndeks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbAkuSN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbLadSN;
        private System.Windows.Forms.Label lbLad;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.TextBox tbKod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cb600dpi;
    }
}
