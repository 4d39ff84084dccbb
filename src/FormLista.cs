using System.Windows.Forms;

namespace Ubytki
{
    /// <summary>
    /// Shows rows read-only in a grid: the errors of a check or the statistics.
    /// </summary>
    public partial class FormLista : Form
    {
        public FormLista(string tytul, object wiersze)
        {
            InitializeComponent();
            Text = tytul;
            dataGridViewWiersze.DataSource = wiersze;
        }

        private void FormLista_Shown(object sender, System.EventArgs e)
        {
            dataGridViewWiersze.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }
}
