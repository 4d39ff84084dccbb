using System;
using System.Windows.Forms;

namespace Ubytki
{
    public partial class FormParametry : Form
    {
        public FormParametry()
        {
            InitializeComponent();
            Parametry.OdczytParametrowZPliku();
            textBoxRegon.Text = Parametry.regon;
            textBoxNazwa.Text = Parametry.nazwa;
            textBoxRok.Text = Parametry.rok;
            textBoxKwartal.Text = Parametry.kwartal;
            textBoxWoj.Text = Parametry.woj;
            textBoxPow.Text = Parametry.pow;
            textBoxSloJednTer.Text = Parametry.sloJednTer;
            textBoxSloMiej.Text = Parametry.sloMiej;
            textBoxSloUlic.Text = Parametry.sloUlic;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string regon = textBoxRegon.Text.Trim();
            if (!cKartoteka.czyRegonWKartotece("kartoteka", regon))
            {
                MessageBox.Show(this, "REGON " + regon + " nie występuje w kartotece jednostek.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Parametry.regon = regon;
            Parametry.nazwa = new cKartoteka("kartoteka", regon).nsk;
            Parametry.rok = textBoxRok.Text.Trim();
            Parametry.kwartal = textBoxKwartal.Text.Trim();
            Parametry.woj = textBoxWoj.Text.Trim();
            Parametry.pow = textBoxPow.Text.Trim();
            Parametry.sloJednTer = textBoxSloJednTer.Text.Trim();
            Parametry.sloMiej = textBoxSloMiej.Text.Trim();
            Parametry.sloUlic = textBoxSloUlic.Text.Trim();
            Parametry.ZapisParametrowDoPliku();
            DialogResult = DialogResult.OK;
        }
    }
}
