/*
 * Lets the user add or edit one loss report in a modal dialog. The commune, locality and street
 * lists cascade: choosing an item reloads the next list from the TERYT dictionary files whose
 * names come from the Parametry dates. For a stored report, the constructor replays these
 * selections in order so the handlers fill the dependent lists. Saving rebuilds the whole report
 * from the controls and either replaces the stored one under the same id or adds it with a new id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ubytki
{
    public partial class FormUbytek : Form
    {
        readonly string id;
        readonly Ubytek ubytek;
        readonly string slownikTR = Parametry.nazwaSlownika("tr", Parametry.sloJednTer);
        /// <summary>
        /// Field initializers run before the constructor body, so Parametry must already hold the
        /// dictionary dates; for woj "02" and date 2024-01-15 this name is wm150124_02.
        /// </summary>
        readonly string slownikWM = Parametry.nazwaSlownika("wm", Parametry.sloMiej) + "_" + Parametry.woj;
        readonly string slownikU = Parametry.nazwaSlownika("u", Parametry.sloUlic) + "_" + Parametry.woj;
        List<TerytUnit> gminy;
        List<LocalityRecord> miejscowosci = new List<LocalityRecord>();
        List<ulica> ulice = new List<ulica>();

        /// <summary>
        /// A new report when id is null, otherwise the stored report with this id.
        /// </summary>
        public FormUbytek(string id)
        {
            InitializeComponent();
            this.id = id;
            gminy = TerytUnit.listaGminZXMLPobranegoZEteryt(slownikTR, Parametry.woj, Parametry.pow);
            comboBoxGmina.Items.AddRange(gminy.Select(g => g.CommuneCode + g.CommuneKind + " - " + g.UnitName).ToArray());
            // A new report leaves ubytek null, and the save uses that to stamp the current time as
            // the date added.
            if (id == null)
            {
                Text = "Nowe sprawozdanie";
                return;
            }
            ubytek = Ubytek.pobierzUbytek(id);
            Text = "Sprawozdanie " + id;
            // Order matters: setting this index runs comboBoxGmina_SelectedIndexChanged, which
            // loads the miejscowosci list used on the next line, and selecting the locality in
            // turn loads ulice.
            comboBoxGmina.SelectedIndex = gminy.FindIndex(g => g.CommuneCode == ubytek.gmi && g.CommuneKind == ubytek.rodz);
            comboBoxMiejscowosc.SelectedIndex = miejscowosci.FindIndex(m => m.LocalitySymbol == ubytek.id_miej);
            // Index 0 of the street list is the "(bez ulicy)" entry, so a street found at position
            // k sits at k + 1, and one that is not found (-1) falls to 0.
            comboBoxUlica.SelectedIndex = ulice.FindIndex(u => u.sym_u == ubytek.sym_u) + 1;
            textBoxNrDomu.Text = ubytek.nr_domu;
            textBoxAdresDod.Text = ubytek.adres_dod;
            checkBoxCaly.Checked = ubytek.czycaly;
            comboBoxPrzycalb.SelectedItem = ubytek.przycalb;
            foreach (czescUbytku cu in ubytek.czesciUbytku)
            {
                // Values follow the column order Lp, Rodzaj, Nr mieszkania, Nazwa obiektu, Cały
                // obiekt, Przyczyna; lp must parse as an integer because the Lp column is typed
                // int.
                dataGridViewCzesci.Rows.Add(int.Parse(cu.lp), cu.nazwa_zz, cu.nr_miesz, cu.nazwa_ozz, cu.czyobzz, cu.przyczyna);
            }
            // A report joined from another computer's file can be viewed but not saved; Anuluj
            // still closes the form.
            if (Ubytek.pobierzCzyDolaczony(id))
            {
                labelDolaczony.Text = "Sprawozdanie dołączone z pliku innego komputera: nie można go zmienić ani usunąć.";
                buttonZapisz.Enabled = false;
            }
        }

        private void comboBoxGmina_SelectedIndexChanged(object sender, EventArgs e)
        {
            TerytUnit gmina = gminy[comboBoxGmina.SelectedIndex];
            miejscowosci = LocalityRecord.ListaWMZXMLPobranegoZEteryt(slownikWM, gmina.VoivodeshipCode, gmina.pow, gmina.CommuneCode, gmina.CommuneKind);
            comboBoxMiejscowosc.Items.Clear();
            comboBoxMiejscowosc.Items.AddRange(miejscowosci.Select(m => m.LocalityName + " (" + m.LocalitySymbol + ")").ToArray());
            // The street combo is emptied because its streets belong to the previous locality;
            // with no items its index is -1, so a save made now stores no street.
            comboBoxUlica.Items.Clear();
        }

        private void comboBoxMiejscowosc_SelectedIndexChanged(object sender, EventArgs e)
        {
            TerytUnit gmina = gminy[comboBoxGmina.SelectedIndex];
            ulice = ulica.ListaUlic(slownikU, gmina.VoivodeshipCode, gmina.pow, gmina.CommuneCode, gmina.CommuneKind, miejscowosci[comboBoxMiejscowosc.SelectedIndex].LocalitySymbol);
            comboBoxUlica.Items.Clear();
            comboBoxUlica.Items.Add("(bez ulicy)");
            comboBoxUlica.Items.AddRange(ulice.Select(u => u.cecha + " " + NazwaUlicy(u) + " (" + u.sym_u + ")").ToArray());
            // Preselects "(bez ulicy)", so a save still has a street choice even when the locality
            // has no streets.
            comboBoxUlica.SelectedIndex = 0;
        }

        private static string NazwaUlicy(ulica u)
        {
            // Puts nazwa_2 before nazwa_1; Trim drops the joining space when nazwa_2 is empty, so
            // "" and "Polna" give "Polna".
            return (u.nazwa_2 + " " + u.nazwa_1).Trim();
        }

        private void buttonZapisz_Click(object sender, EventArgs e)
        {
            if (comboBoxGmina.SelectedIndex < 0 || comboBoxMiejscowosc.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Wybierz gminę i miejscowość.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            TerytUnit gmina = gminy[comboBoxGmina.SelectedIndex];
            LocalityRecord miejscowosc = miejscowosci[comboBoxMiejscowosc.SelectedIndex];
            ulica ul = comboBoxUlica.SelectedIndex > 0 ? ulice[comboBoxUlica.SelectedIndex - 1] : null;

            List<czescUbytku> czesci = new List<czescUbytku>();
            foreach (DataGridViewRow wiersz in dataGridViewCzesci.Rows)
            {
                if (wiersz.IsNewRow) continue;
                // Convert turns an untouched null cell into "" for the text columns and false for
                // the checkbox column, so empty cells do not throw.
                czesci.Add(new czescUbytku
                {
                    lp = Convert.ToString(wiersz.Cells[0].Value),
                    nazwa_zz = Convert.ToString(wiersz.Cells[1].Value),
                    nr_miesz = Convert.ToString(wiersz.Cells[2].Value),
                    nazwa_ozz = Convert.ToString(wiersz.Cells[3].Value),
                    czyobzz = Convert.ToBoolean(wiersz.Cells[4].Value),
                    przyczyna = Convert.ToString(wiersz.Cells[5].Value)
                });
            }

            // A new report gets one more than the highest stored id and the current time as its
            // date added; an edited report keeps both its id and its original date added.
            Ubytek nowy = new Ubytek
            {
                id = id == null ? Ubytek.MaksymalneID() + 1 : int.Parse(id),
                regon = Parametry.regon,
                rok = int.Parse(Parametry.rok),
                kwartal = int.Parse(Parametry.kwartal),
                woj = Parametry.woj,
                nazwa_woj = TerytUnit.nazwaWoj(slownikTR, Parametry.woj),
                pow = Parametry.pow,
                nazwa_pow = TerytUnit.nazwaPow(slownikTR, Parametry.woj, Parametry.pow),
                data_jedn = Parametry.sloJednTer,
                data_miej = Parametry.sloMiej,
                data_ulic = Parametry.sloUlic,
                gmi = gmina.CommuneCode,
                rodz = gmina.CommuneKind,
                nazwa_gmi = gmina.UnitName,
                id_miej = miejscowosc.LocalitySymbol,
                nazwa_miej = miejscowosc.LocalityName,
                naz_rm_mi = new WMRODZCollection("wmrodz").znajdzNazwe(miejscowosc.LocalityKindCode),
                sym_u = ul == null ? "" : ul.sym_u,
                cecha_u = ul == null ? "" : ul.cecha,
                nazwa_u = ul == null ? "" : NazwaUlicy(ul),
                nr_domu = textBoxNrDomu.Text.Trim(),
                adres_dod = textBoxAdresDod.Text.Trim(),
                czycaly = checkBoxCaly.Checked,
                przycalb = comboBoxPrzycalb.Text,
                data_dodania = ubytek != null ? ubytek.data_dodania : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                dolaczany = false,
                czesciUbytku = czesci
            };
            // An edit is a replacement: the stored copy with this id is deleted first, so adding
            // the rebuilt report does not leave two records under one id.
            if (id != null)
            {
                Ubytek.kasujFormularz(id);
            }
            nowy.DodajUbytek();
            DialogResult = DialogResult.OK;
        }
    }
}
