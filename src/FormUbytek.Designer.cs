namespace Ubytki
{
    partial class FormUbytek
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
            this.labelGmina = new System.Windows.Forms.Label();
            this.comboBoxGmina = new System.Windows.Forms.ComboBox();
            this.labelMiejscowosc = new System.Windows.Forms.Label();
            this.comboBoxMiejscowosc = new System.Windows.Forms.ComboBox();
            this.labelUlica = new System.Windows.Forms.Label();
            this.comboBoxUlica = new System.Windows.Forms.ComboBox();
            this.labelNrDomu = new System.Windows.Forms.Label();
            this.textBoxNrDomu = new System.Windows.Forms.TextBox();
            this.labelAdresDod = new System.Windows.Forms.Label();
            this.textBoxAdresDod = new System.Windows.Forms.TextBox();
            this.checkBoxCaly = new System.Windows.Forms.CheckBox();
            this.labelPrzycalb = new System.Windows.Forms.Label();
            this.comboBoxPrzycalb = new System.Windows.Forms.ComboBox();
            this.labelCzesci = new System.Windows.Forms.Label();
            this.dataGridViewCzesci = new System.Windows.Forms.DataGridView();
            this.ColumnLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRodzaj = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnNrMiesz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNazwaObiektu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCalyObiekt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPrzyczyna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelDolaczony = new System.Windows.Forms.Label();
            this.buttonZapisz = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCzesci)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGmina
            // 
            this.labelGmina.AutoSize = true;
            this.labelGmina.Location = new System.Drawing.Point(12, 18);
            this.labelGmina.Text = "Gmina";
            this.labelGmina.Name = "labelGmina";
            // 
            // comboBoxGmina
            // 
            this.comboBoxGmina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGmina.Location = new System.Drawing.Point(170, 15);
            this.comboBoxGmina.Size = new System.Drawing.Size(320, 21);
            this.comboBoxGmina.Name = "comboBoxGmina";
            this.comboBoxGmina.SelectedIndexChanged += new System.EventHandler(this.comboBoxGmina_SelectedIndexChanged);
            // 
            // labelMiejscowosc
            // 
            this.labelMiejscowosc.AutoSize = true;
            this.labelMiejscowosc.Location = new System.Drawing.Point(12, 48);
            this.labelMiejscowosc.Text = "Miejscowość";
            this.labelMiejscowosc.Name = "labelMiejscowosc";
            // 
            // comboBoxMiejscowosc
            // 
            this.comboBoxMiejscowosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMiejscowosc.Location = new System.Drawing.Point(170, 45);
            this.comboBoxMiejscowosc.Size = new System.Drawing.Size(320, 21);
            this.comboBoxMiejscowosc.Name = "comboBoxMiejscowosc";
            this.comboBoxMiejscowosc.SelectedIndexChanged += new System.EventHandler(this.comboBoxMiejscowosc_SelectedIndexChanged);
            // 
            // labelUlica
            // 
            this.labelUlica.AutoSize = true;
            this.labelUlica.Location = new System.Drawing.Point(12, 78);
            this.labelUlica.Text = "Ulica";
            this.labelUlica.Name = "labelUlica";
            // 
            // comboBoxUlica
            // 
            this.comboBoxUlica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUlica.Location = new System.Drawing.Point(170, 75);
            this.comboBoxUlica.Size = new System.Drawing.Size(320, 21);
            this.comboBoxUlica.Name = "comboBoxUlica";
            // 
            // labelNrDomu
            // 
            this.labelNrDomu.AutoSize = true;
            this.labelNrDomu.Location = new System.Drawing.Point(12, 108);
            this.labelNrDomu.Text = "Nr domu";
            this.labelNrDomu.Name = "labelNrDomu";
            // 
            // textBoxNrDomu
            // 
            this.textBoxNrDomu.Location = new System.Drawing.Point(170, 105);
            this.textBoxNrDomu.Size = new System.Drawing.Size(100, 20);
            this.textBoxNrDomu.Name = "textBoxNrDomu";
            // 
            // labelAdresDod
            // 
            this.labelAdresDod.AutoSize = true;
            this.labelAdresDod.Location = new System.Drawing.Point(12, 138);
            this.labelAdresDod.Text = "Adres dodatkowy";
            this.labelAdresDod.Name = "labelAdresDod";
            // 
            // textBoxAdresDod
            // 
            this.textBoxAdresDod.Location = new System.Drawing.Point(170, 135);
            this.textBoxAdresDod.Size = new System.Drawing.Size(320, 20);
            this.textBoxAdresDod.Name = "textBoxAdresDod";
            // 
            // checkBoxCaly
            // 
            this.checkBoxCaly.AutoSize = true;
            this.checkBoxCaly.Location = new System.Drawing.Point(170, 165);
            this.checkBoxCaly.Text = "Cały budynek";
            this.checkBoxCaly.Name = "checkBoxCaly";
            // 
            // labelPrzycalb
            // 
            this.labelPrzycalb.AutoSize = true;
            this.labelPrzycalb.Location = new System.Drawing.Point(12, 198);
            this.labelPrzycalb.Text = "Przyczyna (budynek)";
            this.labelPrzycalb.Name = "labelPrzycalb";
            // 
            // comboBoxPrzycalb
            // 
            this.comboBoxPrzycalb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrzycalb.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            this.comboBoxPrzycalb.Location = new System.Drawing.Point(170, 195);
            this.comboBoxPrzycalb.Size = new System.Drawing.Size(60, 21);
            this.comboBoxPrzycalb.Name = "comboBoxPrzycalb";
            // 
            // labelCzesci
            // 
            this.labelCzesci.AutoSize = true;
            this.labelCzesci.Location = new System.Drawing.Point(12, 233);
            this.labelCzesci.Text = "Części ubytku";
            this.labelCzesci.Name = "labelCzesci";
            // 
            // dataGridViewCzesci
            // 
            this.dataGridViewCzesci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLp,
            this.ColumnRodzaj,
            this.ColumnNrMiesz,
            this.ColumnNazwaObiektu,
            this.ColumnCalyObiekt,
            this.ColumnPrzyczyna});
            this.dataGridViewCzesci.Location = new System.Drawing.Point(12, 250);
            this.dataGridViewCzesci.Size = new System.Drawing.Size(700, 200);
            this.dataGridViewCzesci.Name = "dataGridViewCzesci";
            // 
            // ColumnLp
            // 
            this.ColumnLp.HeaderText = "Lp";
            this.ColumnLp.ValueType = typeof(int);
            this.ColumnLp.Width = 50;
            this.ColumnLp.Name = "ColumnLp";
            // 
            // ColumnRodzaj
            // 
            this.ColumnRodzaj.HeaderText = "Rodzaj";
            this.ColumnRodzaj.Items.AddRange(new object[] { "mieszkanie", "obiekt" });
            this.ColumnRodzaj.Width = 110;
            this.ColumnRodzaj.Name = "ColumnRodzaj";
            // 
            // ColumnNrMiesz
            // 
            this.ColumnNrMiesz.HeaderText = "Nr mieszkania";
            this.ColumnNrMiesz.Width = 100;
            this.ColumnNrMiesz.Name = "ColumnNrMiesz";
            // 
            // ColumnNazwaObiektu
            // 
            this.ColumnNazwaObiektu.HeaderText = "Nazwa obiektu";
            this.ColumnNazwaObiektu.Width = 200;
            this.ColumnNazwaObiektu.Name = "ColumnNazwaObiektu";
            // 
            // ColumnCalyObiekt
            // 
            this.ColumnCalyObiekt.HeaderText = "Cały obiekt";
            this.ColumnCalyObiekt.Width = 80;
            this.ColumnCalyObiekt.Name = "ColumnCalyObiekt";
            // 
            // ColumnPrzyczyna
            // 
            this.ColumnPrzyczyna.HeaderText = "Przyczyna";
            this.ColumnPrzyczyna.Width = 80;
            this.ColumnPrzyczyna.Name = "ColumnPrzyczyna";
            // 
            // labelDolaczony
            // 
            this.labelDolaczony.AutoSize = true;
            this.labelDolaczony.ForeColor = System.Drawing.Color.DarkRed;
            this.labelDolaczony.Location = new System.Drawing.Point(12, 462);
            this.labelDolaczony.Name = "labelDolaczony";
            // 
            // buttonZapisz
            // 
            this.buttonZapisz.Location = new System.Drawing.Point(532, 490);
            this.buttonZapisz.Size = new System.Drawing.Size(85, 28);
            this.buttonZapisz.Text = "Zapisz";
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Click += new System.EventHandler(this.buttonZapisz_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(627, 490);
            this.buttonAnuluj.Size = new System.Drawing.Size(85, 28);
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.Name = "buttonAnuluj";
            // 
            // FormUbytek
            // 
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(724, 530);
            this.Controls.Add(this.labelGmina);
            this.Controls.Add(this.comboBoxGmina);
            this.Controls.Add(this.labelMiejscowosc);
            this.Controls.Add(this.comboBoxMiejscowosc);
            this.Controls.Add(this.labelUlica);
            this.Controls.Add(this.comboBoxUlica);
            this.Controls.Add(this.labelNrDomu);
            this.Controls.Add(this.textBoxNrDomu);
            this.Controls.Add(this.labelAdresDod);
            this.Controls.Add(this.textBoxAdresDod);
            this.Controls.Add(this.checkBoxCaly);
            this.Controls.Add(this.labelPrzycalb);
            this.Controls.Add(this.comboBoxPrzycalb);
            this.Controls.Add(this.labelCzesci);
            this.Controls.Add(this.dataGridViewCzesci);
            this.Controls.Add(this.labelDolaczony);
            this.Controls.Add(this.buttonZapisz);
            this.Controls.Add(this.buttonAnuluj);
            this.Name = "FormUbytek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCzesci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelGmina;
        private System.Windows.Forms.ComboBox comboBoxGmina;
        private System.Windows.Forms.Label labelMiejscowosc;
        private System.Windows.Forms.ComboBox comboBoxMiejscowosc;
        private System.Windows.Forms.Label labelUlica;
        private System.Windows.Forms.ComboBox comboBoxUlica;
        private System.Windows.Forms.Label labelNrDomu;
        private System.Windows.Forms.TextBox textBoxNrDomu;
        private System.Windows.Forms.Label labelAdresDod;
        private System.Windows.Forms.TextBox textBoxAdresDod;
        private System.Windows.Forms.CheckBox checkBoxCaly;
        private System.Windows.Forms.Label labelPrzycalb;
        private System.Windows.Forms.ComboBox comboBoxPrzycalb;
        private System.Windows.Forms.Label labelCzesci;
        private System.Windows.Forms.DataGridView dataGridViewCzesci;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLp;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnRodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNrMiesz;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNazwaObiektu;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCalyObiekt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPrzyczyna;
        private System.Windows.Forms.Label labelDolaczony;
        private System.Windows.Forms.Button buttonZapisz;
        private System.Windows.Forms.Button buttonAnuluj;
    }
}
