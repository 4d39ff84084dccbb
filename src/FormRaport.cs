using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Ubytki
{
    public partial class FormRaport : Form
    {
        /// <summary>
        /// co is "1" for every commune, otherwise the commune code with its kind, e.g. "011".
        /// </summary>
        public FormRaport(string co)
        {
            InitializeComponent();
            CRaportUbytkow raport = new CRaportUbytkow();
            raport.PobierzUbytkiZPliku();
            reportViewer1.LocalReport.ReportPath = "RaportUbytkow.rdlc";
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("RaportXML", raport.TworzListe(co, raport.ListaZUbytkami.Cast<Ubytek>().ToList())));
            reportViewer1.RefreshReport();
        }
    }
}
