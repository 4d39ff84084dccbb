namespace Ubytki
{
    partial class FormGlowny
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
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelParametry = new System.Windows.Forms.Label();
            this.buttonParametry = new System.Windows.Forms.Button();
            this.labelGminy = new System.Windows.Forms.Label();
            this.listBoxGminy = new System.Windows.Forms.ListBox();
            this.dataGridViewSprawozdania = new System.Windows.Forms.DataGridView();
            this.buttonNowy = new System.Windows.Forms.Button();
            this.buttonOtworz = new System.Windows.Forms.Button();
            this.buttonUsun = new System.Windows.Forms.Button();
            this.buttonKontrola = new System.Windows.Forms.Button();
            this.buttonStatystyki = new System.Windows.Forms.Button();
            this.buttonWydruk = new System.Windows.Forms.Button();
            this.checkBoxWszystkieGminy = new System.Windows.Forms.CheckBox();
            this.buttonGeneruj = new System.Windows.Forms.Button();
            this.buttonDolacz = new System.Windows.Forms.Button();
            this.buttonUsunDolaczone = new System.Windows.Forms.Button();
            this.labelIlosc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSprawozdania)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(96, 96);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelParametry
            // 
            this.labelParametry.Location = new System.Drawing.Point(120, 12);
            this.labelParametry.Name = "labelParametry";
            this.labelParametry.Size = new System.Drawing.Size(760, 40);
            // 
            // buttonParametry
            // 
            this.buttonParametry.Location = new System.Drawing.Point(120, 60);
            this.buttonParametry.Name = "buttonParametry";
            this.buttonParametry.Size = new System.Drawing.Size(110, 28);
            this.buttonParametry.Text = "Parametry";
            this.buttonParametry.Click += new System.EventHandler(this.buttonParametry_Click);
            // 
            // labelGminy
            // 
            this.labelGminy.AutoSize = true;
            this.labelGminy.Location = new System.Drawing.Point(12, 118);
            this.labelGminy.Name = "labelGminy";
            this.labelGminy.Text = "Gminy ze sprawozdaniami";
            // 
            // listBoxGminy
            // 
            this.listBoxGminy.Location = new System.Drawing.Point(12, 138);
            this.listBoxGminy.Name = "listBoxGminy";
            this.listBoxGminy.Size = new System.Drawing.Size(260, 320);
            this.listBoxGminy.SelectedIndexChanged += new System.EventHandler(this.listBoxGminy_SelectedIndexChanged);
            // 
            // dataGridViewSprawozdania
            // 
            this.dataGridViewSprawozdania.AllowUserToAddRows = false;
            this.dataGridViewSprawozdania.AllowUserToDeleteRows = false;
            this.dataGridViewSprawozdania.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSprawozdania.Location = new System.Drawing.Point(284, 138);
            this.dataGridViewSprawozdania.MultiSelect = false;
            this.dataGridViewSprawozdania.Name = "dataGridViewSprawozdania";
            this.dataGridViewSprawozdania.ReadOnly = true;
            this.dataGridViewSprawozdania.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSprawozdania.Size = new System.Drawing.Size(600, 320);
            // 
            // buttonNowy
            // 
            this.buttonNowy.Location = new System.Drawing.Point(12, 470);
            this.buttonNowy.Name = "buttonNowy";
            this.buttonNowy.Size = new System.Drawing.Size(110, 28);
            this.buttonNowy.Text = "Nowy";
            this.buttonNowy.Click += new System.EventHandler(this.buttonNowy_Click);
            // 
            // buttonOtworz
            // 
            this.buttonOtworz.Location = new System.Drawing.Point(127, 470);
            this.buttonOtworz.Name = "buttonOtworz";
            this.buttonOtworz.Size = new System.Drawing.Size(110, 28);
            this.buttonOtworz.Text = "Otwórz";
            this.buttonOtworz.Click += new System.EventHandler(this.buttonOtworz_Click);
            // 
            // buttonUsun
            // 
            this.buttonUsun.Location = new System.Drawing.Point(242, 470);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(110, 28);
            this.buttonUsun.Text = "Usuń";
            this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
            // 
            // buttonKontrola
            // 
            this.buttonKontrola.Location = new System.Drawing.Point(400, 470);
            this.buttonKontrola.Name = "buttonKontrola";
            this.buttonKontrola.Size = new System.Drawing.Size(110, 28);
            this.buttonKontrola.Text = "Kontrola";
            this.buttonKontrola.Click += new System.EventHandler(this.buttonKontrola_Click);
            // 
            // buttonStatystyki
            // 
            this.buttonStatystyki.Location = new System.Drawing.Point(515, 470);
            this.buttonStatystyki.Name = "buttonStatystyki";
            this.buttonStatystyki.Size = new System.Drawing.Size(110, 28);
            this.buttonStatystyki.Text = "Statystyki";
            this.buttonStatystyki.Click += new System.EventHandler(this.buttonStatystyki_Click);
            // 
            // buttonWydruk
            // 
            this.buttonWydruk.Location = new System.Drawing.Point(630, 470);
            this.buttonWydruk.Name = "buttonWydruk";
            this.buttonWydruk.Size = new System.Drawing.Size(110, 28);
            this.buttonWydruk.Text = "Wydruk";
            this.buttonWydruk.Click += new System.EventHandler(this.buttonWydruk_Click);
            // 
            // checkBoxWszystkieGminy
            // 
            this.checkBoxWszystkieGminy.AutoSize = true;
            this.checkBoxWszystkieGminy.Location = new System.Drawing.Point(750, 475);
            this.checkBoxWszystkieGminy.Name = "checkBoxWszystkieGminy";
            this.checkBoxWszystkieGminy.Text = "wszystkie gminy";
            // 
            // buttonGeneruj
            // 
            this.buttonGeneruj.Location = new System.Drawing.Point(12, 510);
            this.buttonGeneruj.Name = "buttonGeneruj";
            this.buttonGeneruj.Size = new System.Drawing.Size(110, 28);
            this.buttonGeneruj.Text = "Generuj plik";
            this.buttonGeneruj.Click += new System.EventHandler(this.buttonGeneruj_Click);
            // 
            // buttonDolacz
            // 
            this.buttonDolacz.Location = new System.Drawing.Point(127, 510);
            this.buttonDolacz.Name = "buttonDolacz";
            this.buttonDolacz.Size = new System.Drawing.Size(110, 28);
            this.buttonDolacz.Text = "Dołącz plik";
            this.buttonDolacz.Click += new System.EventHandler(this.buttonDolacz_Click);
            // 
            // buttonUsunDolaczone
            // 
            this.buttonUsunDolaczone.Location = new System.Drawing.Point(242, 510);
            this.buttonUsunDolaczone.Name = "buttonUsunDolaczone";
            this.buttonUsunDolaczone.Size = new System.Drawing.Size(110, 28);
            this.buttonUsunDolaczone.Text = "Usuń dołączone";
            this.buttonUsunDolaczone.Click += new System.EventHandler(this.buttonUsunDolaczone_Click);
            // 
            // labelIlosc
            // 
            this.labelIlosc.AutoSize = true;
            this.labelIlosc.Location = new System.Drawing.Point(400, 517);
            this.labelIlosc.Name = "labelIlosc";
            // 
            // FormGlowny
            // 
            this.ClientSize = new System.Drawing.Size(896, 560);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.labelParametry);
            this.Controls.Add(this.buttonParametry);
            this.Controls.Add(this.labelGminy);
            this.Controls.Add(this.listBoxGminy);
            this.Controls.Add(this.dataGridViewSprawozdania);
            this.Controls.Add(this.buttonNowy);
            this.Controls.Add(this.buttonOtworz);
            this.Controls.Add(this.buttonUsun);
            this.Controls.Add(this.buttonKontrola);
            this.Controls.Add(this.buttonStatystyki);
            this.Controls.Add(this.buttonWydruk);
            this.Controls.Add(this.checkBoxWszystkieGminy);
            this.Controls.Add(this.buttonGeneruj);
            this.Controls.Add(this.buttonDolacz);
            this.Controls.Add(this.buttonUsunDolaczone);
            this.Controls.Add(this.labelIlosc);
            this.Name = "FormGlowny";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ubytki mieszkaniowe";
            this.Shown += new System.EventHandler(this.FormGlowny_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSprawozdania)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelParametry;
        private System.Windows.Forms.Button buttonParametry;
        private System.Windows.Forms.Label labelGminy;
        private System.Windows.Forms.ListBox listBoxGminy;
        private System.Windows.Forms.DataGridView dataGridViewSprawozdania;
        private System.Windows.Forms.Button buttonNowy;
        private System.Windows.Forms.Button buttonOtworz;
        private System.Windows.Forms.Button buttonUsun;
        private System.Windows.Forms.Button buttonKontrola;
        private System.Windows.Forms.Button buttonStatystyki;
        private System.Windows.Forms.Button buttonWydruk;
        private System.Windows.Forms.CheckBox checkBoxWszystkieGminy;
        private System.Windows.Forms.Button buttonGeneruj;
        private System.Windows.Forms.Button buttonDolacz;
        private System.Windows.Forms.Button buttonUsunDolaczone;
        private System.Windows.Forms.Label labelIlosc;
    }
}
