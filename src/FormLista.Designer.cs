namespace Ubytki
{
    partial class FormLista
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
            this.dataGridViewWiersze = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWiersze)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewWiersze
            // 
            this.dataGridViewWiersze.AllowUserToAddRows = false;
            this.dataGridViewWiersze.AllowUserToDeleteRows = false;
            this.dataGridViewWiersze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewWiersze.Name = "dataGridViewWiersze";
            this.dataGridViewWiersze.ReadOnly = true;
            // 
            // FormLista
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.dataGridViewWiersze);
            this.Name = "FormLista";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FormLista_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWiersze)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewWiersze;
    }
}
