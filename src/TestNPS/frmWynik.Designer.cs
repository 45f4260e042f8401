namespace TestBravermana
{
    partial class frmWynik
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
            this.tb1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panelNazwisko = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Nazwisko = new System.Windows.Forms.TextBox();
            this.buttonNazwisko = new System.Windows.Forms.Button();
            this.panelNazwisko.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb1
            // 
            this.tb1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tb1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tb1.ForeColor = System.Drawing.Color.Black;
            this.tb1.Location = new System.Drawing.Point(12, 9);
            this.tb1.Multiline = true;
            this.tb1.Name = "tb1";
            this.tb1.ReadOnly = true;
            this.tb1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb1.Size = new System.Drawing.Size(600, 474);
            this.tb1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Navy;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(12, 492);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(291, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "Zapisz do pliku i zakończ";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Navy;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(321, 492);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(291, 41);
            this.button2.TabIndex = 2;
            this.button2.Text = "Wróć do testu";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panelNazwisko
            // 
            this.panelNazwisko.BackColor = System.Drawing.Color.Navy;
            this.panelNazwisko.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelNazwisko.Controls.Add(this.buttonNazwisko);
            this.panelNazwisko.Controls.Add(this.tb_Nazwisko);
            this.panelNazwisko.Controls.Add(this.label1);
            this.panelNazwisko.Location = new System.Drawing.Point(128, 352);
            this.panelNazwisko.Name = "panelNazwisko";
            this.panelNazwisko.Size = new System.Drawing.Size(339, 107);
            this.panelNazwisko.TabIndex = 3;
            this.panelNazwisko.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(23, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wpisz Imię i Nazwisko lub kod";
            // 
            // tb_Nazwisko
            // 
            this.tb_Nazwisko.ForeColor = System.Drawing.Color.Black;
            this.tb_Nazwisko.Location = new System.Drawing.Point(26, 38);
            this.tb_Nazwisko.MaxLength = 32;
            this.tb_Nazwisko.Name = "tb_Nazwisko";
            this.tb_Nazwisko.Size = new System.Drawing.Size(290, 22);
            this.tb_Nazwisko.TabIndex = 0;
            this.tb_Nazwisko.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Nazwisko_KeyDown);
            // 
            // buttonNazwisko
            // 
            this.buttonNazwisko.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.buttonNazwisko.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonNazwisko.Location = new System.Drawing.Point(122, 66);
            this.buttonNazwisko.Name = "buttonNazwisko";
            this.buttonNazwisko.Size = new System.Drawing.Size(75, 30);
            this.buttonNazwisko.TabIndex = 2;
            this.buttonNazwisko.Text = "OK";
            this.buttonNazwisko.UseVisualStyleBackColor = false;
            this.buttonNazwisko.Click += new System.EventHandler(this.buttonNazwisko_Click);
            // 
            // frmWynik
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(627, 541);
            this.ControlBox = false;
            this.Controls.Add(this.panelNazwisko);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tb1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Name = "frmWynik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PODSUMOWANIE";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmWynik_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmWynik_Paint);
            this.panelNazwisko.ResumeLayout(false);
            this.panelNazwisko.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tb1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panelNazwisko;
        private System.Windows.Forms.Button buttonNazwisko;
        private System.Windows.Forms.TextBox tb_Nazwisko;
        private System.Windows.Forms.Label label1;
    }
}
