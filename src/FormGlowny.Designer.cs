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
            this.dataGridViewSprawozdania.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewSprawozdania.Location = new System.Drawing.Point(284, 138);
            this.dataGridViewSprawozdania.MultiSelect = false;
            this.dataGridViewSprawozdania.Name = "dataGridViewSprawozdania";
            this.dataGridViewSprawozdania.ReadOnly = true;
            this.dataGridViewSprawozdania.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSprawozdania.Size = new System.Drawing.Size(600, 320);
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
    }
}
