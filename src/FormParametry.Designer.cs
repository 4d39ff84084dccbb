namespace Ubytki
{
    partial class FormParametry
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
            this.labelRegon = new System.Windows.Forms.Label();
            this.textBoxRegon = new System.Windows.Forms.TextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.textBoxNazwa = new System.Windows.Forms.TextBox();
            this.labelRok = new System.Windows.Forms.Label();
            this.textBoxRok = new System.Windows.Forms.TextBox();
            this.labelKwartal = new System.Windows.Forms.Label();
            this.textBoxKwartal = new System.Windows.Forms.TextBox();
            this.labelWoj = new System.Windows.Forms.Label();
            this.textBoxWoj = new System.Windows.Forms.TextBox();
            this.labelPow = new System.Windows.Forms.Label();
            this.textBoxPow = new System.Windows.Forms.TextBox();
            this.labelSloJednTer = new System.Windows.Forms.Label();
            this.textBoxSloJednTer = new System.Windows.Forms.TextBox();
            this.labelSloMiej = new System.Windows.Forms.Label();
            this.textBoxSloMiej = new System.Windows.Forms.TextBox();
            this.labelSloUlic = new System.Windows.Forms.Label();
            this.textBoxSloUlic = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRegon
            // 
            this.labelRegon.AutoSize = true;
            this.labelRegon.Location = new System.Drawing.Point(12, 18);
            this.labelRegon.Name = "labelRegon";
            this.labelRegon.Text = "REGON";
            // 
            // textBoxRegon
            // 
            this.textBoxRegon.Location = new System.Drawing.Point(230, 15);
            this.textBoxRegon.Name = "textBoxRegon";
            this.textBoxRegon.Size = new System.Drawing.Size(150, 20);
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(12, 48);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Text = "Nazwa jednostki";
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Location = new System.Drawing.Point(230, 45);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(300, 20);
            this.textBoxNazwa.ReadOnly = true;
            // 
            // labelRok
            // 
            this.labelRok.AutoSize = true;
            this.labelRok.Location = new System.Drawing.Point(12, 78);
            this.labelRok.Name = "labelRok";
            this.labelRok.Text = "Rok";
            // 
            // textBoxRok
            // 
            this.textBoxRok.Location = new System.Drawing.Point(230, 75);
            this.textBoxRok.Name = "textBoxRok";
            this.textBoxRok.Size = new System.Drawing.Size(150, 20);
            // 
            // labelKwartal
            // 
            this.labelKwartal.AutoSize = true;
            this.labelKwartal.Location = new System.Drawing.Point(12, 108);
            this.labelKwartal.Name = "labelKwartal";
            this.labelKwartal.Text = "Kwartał";
            // 
            // textBoxKwartal
            // 
            this.textBoxKwartal.Location = new System.Drawing.Point(230, 105);
            this.textBoxKwartal.Name = "textBoxKwartal";
            this.textBoxKwartal.Size = new System.Drawing.Size(150, 20);
            // 
            // labelWoj
            // 
            this.labelWoj.AutoSize = true;
            this.labelWoj.Location = new System.Drawing.Point(12, 138);
            this.labelWoj.Name = "labelWoj";
            this.labelWoj.Text = "Województwo (symbol)";
            // 
            // textBoxWoj
            // 
            this.textBoxWoj.Location = new System.Drawing.Point(230, 135);
            this.textBoxWoj.Name = "textBoxWoj";
            this.textBoxWoj.Size = new System.Drawing.Size(150, 20);
            // 
            // labelPow
            // 
            this.labelPow.AutoSize = true;
            this.labelPow.Location = new System.Drawing.Point(12, 168);
            this.labelPow.Name = "labelPow";
            this.labelPow.Text = "Powiat (symbol)";
            // 
            // textBoxPow
            // 
            this.textBoxPow.Location = new System.Drawing.Point(230, 165);
            this.textBoxPow.Name = "textBoxPow";
            this.textBoxPow.Size = new System.Drawing.Size(150, 20);
            // 
            // labelSloJednTer
            // 
            this.labelSloJednTer.AutoSize = true;
            this.labelSloJednTer.Location = new System.Drawing.Point(12, 198);
            this.labelSloJednTer.Name = "labelSloJednTer";
            this.labelSloJednTer.Text = "Słownik jednostek (rrrr-mm-dd)";
            // 
            // textBoxSloJednTer
            // 
            this.textBoxSloJednTer.Location = new System.Drawing.Point(230, 195);
            this.textBoxSloJednTer.Name = "textBoxSloJednTer";
            this.textBoxSloJednTer.Size = new System.Drawing.Size(150, 20);
            // 
            // labelSloMiej
            // 
            this.labelSloMiej.AutoSize = true;
            this.labelSloMiej.Location = new System.Drawing.Point(12, 228);
            this.labelSloMiej.Name = "labelSloMiej";
            this.labelSloMiej.Text = "Słownik miejscowości (rrrr-mm-dd)";
            // 
            // textBoxSloMiej
            // 
            this.textBoxSloMiej.Location = new System.Drawing.Point(230, 225);
            this.textBoxSloMiej.Name = "textBoxSloMiej";
            this.textBoxSloMiej.Size = new System.Drawing.Size(150, 20);
            // 
            // labelSloUlic
            // 
            this.labelSloUlic.AutoSize = true;
            this.labelSloUlic.Location = new System.Drawing.Point(12, 258);
            this.labelSloUlic.Name = "labelSloUlic";
            this.labelSloUlic.Text = "Słownik ulic (rrrr-mm-dd)";
            // 
            // textBoxSloUlic
            // 
            this.textBoxSloUlic.Location = new System.Drawing.Point(230, 255);
            this.textBoxSloUlic.Name = "textBoxSloUlic";
            this.textBoxSloUlic.Size = new System.Drawing.Size(150, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(350, 295);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(445, 295);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(85, 28);
            this.buttonAnuluj.Text = "Anuluj";
            // 
            // FormParametry
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(545, 335);
            this.Controls.Add(this.labelRegon);
            this.Controls.Add(this.textBoxRegon);
            this.Controls.Add(this.labelNazwa);
            this.Controls.Add(this.textBoxNazwa);
            this.Controls.Add(this.labelRok);
            this.Controls.Add(this.textBoxRok);
            this.Controls.Add(this.labelKwartal);
            this.Controls.Add(this.textBoxKwartal);
            this.Controls.Add(this.labelWoj);
            this.Controls.Add(this.textBoxWoj);
            this.Controls.Add(this.labelPow);
            this.Controls.Add(this.textBoxPow);
            this.Controls.Add(this.labelSloJednTer);
            this.Controls.Add(this.textBoxSloJednTer);
            this.Controls.Add(this.labelSloMiej);
            this.Controls.Add(this.textBoxSloMiej);
            this.Controls.Add(this.labelSloUlic);
            this.Controls.Add(this.textBoxSloUlic);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormParametry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelRegon;
        private System.Windows.Forms.TextBox textBoxRegon;
        private System.Windows.Forms.Label labelNazwa;
        private System.Windows.Forms.TextBox textBoxNazwa;
        private System.Windows.Forms.Label labelRok;
        private System.Windows.Forms.TextBox textBoxRok;
        private System.Windows.Forms.Label labelKwartal;
        private System.Windows.Forms.TextBox textBoxKwartal;
        private System.Windows.Forms.Label labelWoj;
        private System.Windows.Forms.TextBox textBoxWoj;
        private System.Windows.Forms.Label labelPow;
        private System.Windows.Forms.TextBox textBoxPow;
        private System.Windows.Forms.Label labelSloJednTer;
        private System.Windows.Forms.TextBox textBoxSloJednTer;
        private System.Windows.Forms.Label labelSloMiej;
        private System.Windows.Forms.TextBox textBoxSloMiej;
        private System.Windows.Forms.Label labelSloUlic;
        private System.Windows.Forms.TextBox textBoxSloUlic;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
    }
}
