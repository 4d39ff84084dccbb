/*
 * Reads the report parameters when constructed, loads loss records into ListaZUbytkami with null
 * strings replaced by empty ones, and turns a list of records into printable RaportXML rows. The
 * constructor fills kw, rokSpr, regon, woj and pow from Parametry. TworzListe uses those same
 * fields as a filter, so only records for the configured year, quarter, regon, voivodeship and
 * county reach the report. Inside TworzListe the kept records are grouped by gmina (gmi plus
 * rodz), numbered from 1 inside each group, and each record becomes one row whose multi-line
 * columns list its parts. Rows build up in ListaStat, and TworzListe returns that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Linq;
using System.Data;

namespace Ubytki
{
    class CRaportUbytkow
    {
        /// <summary>
        /// Parsed from the parameter strings. Together with regon, woj and pow they form the filter
        /// applied in every query in TworzListe.
        /// </summary>
        int kw;
        int rokSpr;
        string regon;

        string nazSloJednTer;
        string nazSloMiej;
        string nazSloUlic;

        string woj;
        string pow;

        string nazwa;

        /// <summary>
        /// Refilled by PobierzUbytkiZPliku; the contents from any earlier call are cleared first.
        /// </summary>
        internal ArrayList ListaZUbytkami = new ArrayList();
        /// <summary>
        /// Receives every RaportXML row built by TworzListe. Nothing in this class clears it, so
        /// rows from successive calls pile up.
        /// </summary>
        ArrayList ListaStat = new ArrayList();

        /// <summary>
        /// Parameters are read at construction, so a missing or malformed parameter value makes the
        /// constructor itself throw.
        /// </summary>
        public CRaportUbytkow()
        {
            PobierzParametry();
        }

        void PobierzParametry()
        {
            // Has to run before the reads below, because it fills the static Parametry values they
            // copy. Int32.Parse then throws FormatException for a non-numeric value such as "2a".
            Parametry.OdczytParametrowZPliku();

            kw = Int32.Parse(Parametry.kwartal);
            rokSpr = Int32.Parse(Parametry.rok);
            nazSloJednTer = Parametry.sloJednTer;
            nazSloMiej = Parametry.sloMiej;
            nazSloUlic = Parametry.sloUlic;
            regon = Parametry.regon;
            woj = Parametry.woj;
            pow = Parametry.pow;
            nazwa = Parametry.nazwa;
        }

        /// <summary>
        /// Replaces ListaZUbytkami with copies of the records fetched for the configured regon,
        /// year, quarter, voivodeship and county.
        /// </summary>
        public void PobierzUbytkiZPliku()
        {
            // Clearing first means a repeated call replaces the list instead of appending to it.
            ListaZUbytkami.Clear();

            // The numbers go back as strings, e.g. kw 3 is passed as "3". This call is outside the
            // try, so any exception it throws reaches the caller.
            var lista = Ubytek.pobierzListeUbytkow(regon, rokSpr.ToString(), kw.ToString(), woj, pow);
            // An exception while copying is swallowed, and ListaZUbytkami keeps only the records
            // copied before it.
            try
            {
                foreach (Ubytek ubytek in lista)
                {
                    // String fields go through cFunkcje.isNull, so later Trim and concatenation
                    // never meet null. nazwa comes from the parameters rather than the record.
                    // Numeric, boolean and parts fields are assigned unchanged.
                    ListaZUbytkami.Add(new Ubytek
                    {
                        id = ubytek.id,
                        czesciUbytku = ubytek.czesciUbytku,
                        nazwa = cFunkcje.isNull(nazwa),
                        rok = ubytek.rok,
                        kwartal = ubytek.kwartal,
                        data_jedn = cFunkcje.isNull(ubytek.data_jedn),
                        data_miej = cFunkcje.isNull(ubytek.data_miej),
                        data_ulic = cFunkcje.isNull(ubytek.data_ulic),
                        regon = cFunkcje.isNull(ubytek.regon),
                        e_mail_o = cFunkcje.isNull(ubytek.e_mail_o),
                        woj = cFunkcje.isNull(ubytek.woj),
                        nazwa_woj = cFunkcje.isNull(ubytek.nazwa_woj),
                        pow = cFunkcje.isNull(ubytek.pow),
                        nazwa_pow = cFunkcje.isNull(ubytek.nazwa_pow),
                        gmi = cFunkcje.isNull(ubytek.gmi),
                        rodz = cFunkcje.isNull(ubytek.rodz),
                        nazwa_gmi = cFunkcje.isNull(ubytek.nazwa_gmi),
                        nrform = ubytek.nrform,
                        id_miej = cFunkcje.isNull(ubytek.id_miej),
                        nazwa_miej = cFunkcje.isNull(ubytek.nazwa_miej),
                        naz_rm_mi = cFunkcje.isNull(ubytek.naz_rm_mi),
                        sym_u = cFunkcje.isNull(ubytek.sym_u),
                        cecha_u = cFunkcje.isNull(ubytek.cecha_u),
                        nazwa_u = cFunkcje.isNull(ubytek.nazwa_u),
                        nr_domu = cFunkcje.isNull(ubytek.nr_domu),
                        adres_dod = cFunkcje.isNull(ubytek.adres_dod),
                        czycaly = ubytek.czycaly,
                        przycalb = cFunkcje.isNull(ubytek.przycalb),
                        lp = ubytek.lp,
                        nazwa_zz = cFunkcje.isNull(ubytek.nazwa_zz),
                        nr_miesz = cFunkcje.isNull(ubytek.nr_miesz),
                        nazwa_ozz = cFunkcje.isNull(ubytek.nazwa_ozz),
                        czyobzz = ubytek.czyobzz,
                        przyczyna = cFunkcje.isNull(ubytek.przyczyna),
                        dolaczany = ubytek.dolaczany,
                        nozz_id = ubytek.nozz_id
                    });
                }
            }
            catch (Exception)
            {

            }
        }

        //Tworzymy tabele z danymi do raportu

        public ArrayList TworzListe(String co, List<Ubytek> lista)
        {

            // co selects the scope. "1" covers every gmina in the configured county. Any other
            // value names one gmina: its first two characters must equal gmi and its third must
            // equal rodz, e.g. "052" gives gmi "05" and rodz "2". Both branches build the same
            // rows.
            if (co == "1")
            {
                // Distinct works here because anonymous types compare by value. Since woj and pow
                // are already fixed by the filter, this counts distinct gmi and rodz pairs; zero
                // skips the branch entirely.
                Int32 countFirstQuery = lista.Where(ubytek => ubytek.rok == rokSpr &&
                    ubytek.kwartal == kw &&
                    ubytek.regon == regon &&
                    ubytek.woj == woj &&
                    ubytek.pow == pow).Select(ubytek => new { ubytek.woj, ubytek.pow, ubytek.gmi, ubytek.rodz }
                    ).Distinct().ToList().Count();

                if (countFirstQuery > 0)
                {
                    // A deferred query: the foreach below runs the filter and Distinct again over
                    // lista.
                    var gminy = lista.Where(ubytek => ubytek.rok == rokSpr &&
                        ubytek.kwartal == kw &&
                        ubytek.regon == regon &&
                        ubytek.woj == woj &&
                        ubytek.pow == pow).Select(ubytek => new { ubytek.woj, ubytek.pow, ubytek.gmi, ubytek.rodz }
                        ).Distinct();

                    foreach (var gmina in gminy)
                    {
                        #region Kwartał

                        // Quarter 1 to 4 becomes I, II, III or IV; any other kw leaves the printed
                        // quarter empty.
                        String kwStr = "";

                        if (kw == 1)
                            kwStr = "I";
                        else if (kw == 2)
                            kwStr = "II";
                        else if (kw == 3)
                            kwStr = "III";
                        else if (kw == 4)
                            kwStr = "IV";

                        #endregion

                        // Counts the filtered records in this gmina; zero produces no rows for it.
                        Int32 countSecondQuery = lista.Where(ubytek => ubytek.rok == rokSpr &&
                            ubytek.kwartal == kw &&
                            ubytek.regon == regon &&
                            ubytek.woj == woj &&
                            ubytek.pow == pow &&
                            ubytek.gmi == gmina.gmi &&
                            ubytek.rodz == gmina.rodz).Select(ubytek => new { ubytek.woj, ubytek.pow, ubytek.gmi, ubytek.rodz }).Count();
                        if (countSecondQuery > 0)
                        {
                            // Yields this gmina's records in lista order, and that order sets
                            // their lp numbers.
                            var ubytkiGminy = lista.Where(ubytek => ubytek.rok == rokSpr &&
                                ubytek.kwartal == kw &&
                                ubytek.regon == regon &&
                                ubytek.woj == woj &&
                                ubytek.pow == pow &&
                                ubytek.gmi == gmina.gmi &&
                                ubytek.rodz == gmina.rodz).Select(ubytek => new { ubytek.nazwa, ubytek.regon, ubytek.woj, ubytek.nazwa_woj, ubytek.pow, ubytek.nazwa_pow, ubytek.gmi, ubytek.nazwa_gmi, ubytek.rodz, ubytek.id }
                                );

                            // Numbering restarts at 1 for each gmina, so lp is unique only within
                            // one gmina.
                            Int32 lp = 1;
                            foreach (var u in ubytkiGminy)
                            {
                                // Single throws InvalidOperationException if no record or more
                                // than one record in lista has this id, so ids must be unique.
                                var dane = lista.Where(ubytek => ubytek.id == u.id).Select(ubytek =>
                                    new { czesci = ubytek.czesciUbytku, naz_miej = ubytek.nazwa_miej, ubytek.id_miej, typ_miej = ubytek.naz_rm_mi, ubytek.cecha_u, naz_u = ubytek.nazwa_u, id_u = ubytek.sym_u, ubytek.nr_domu, ubytek.adres_dod, czycalyb = ubytek.czycaly, przyczyna = ubytek.przycalb, ubytek.id }
                                    ).Single();

                                // The three columns are built in step: each part adds one block,
                                // ending in a blank line, to every column.
                                String nrMieszStr = "";
                                String przyczynaStr = "";
                                String czyObStr = "";

                                foreach (czescUbytku czUb2 in dane.czesci)
                                {
                                    // The dwelling number and the name are joined with no
                                    // separator, e.g. "12" and "A" give "12A".
                                    nrMieszStr += czUb2.nr_miesz.Trim() + czUb2.nazwa_ozz.Trim() + "\n\n";

                                    // Integer division adds one padding line per full 62
                                    // characters of the part's combined text. For example, 61
                                    // characters give 0, 70 give 1 and 130 give 2. The padding
                                    // keeps the other columns' entries level with the longer
                                    // nrMieszStr entry.
                                    Int32 ilosc = (czUb2.nr_miesz.Trim().Length +
                                        czUb2.nazwa_ozz.Trim().Length) / 62;

                                    // Only the first character of the trimmed reason is kept.
                                    // Substring throws if that text is empty or only whitespace,
                                    // and Trim throws if the field is null.
                                    przyczynaStr += czUb2.przyczyna.Trim().Substring(0, 1) + "\n\n";

                                    for (int i = 0; i < ilosc; i++)
                                    {
                                        przyczynaStr += "\n";
                                    }

                                    String czyOb = "";

                                    // The choice goes like this: czyobzz true with a non-blank
                                    // nazwa_ozz gives "cały"; false with a non-blank nazwa_ozz
                                    // gives "część"; a blank nazwa_ozz gives an empty entry
                                    // whatever czyobzz is.
                                    if (przyczynaStr.Trim() != "")
                                    {
                                        if (czUb2.czyobzz == true && czUb2.nazwa_ozz.Trim() != "")
                                        {
                                            czyOb = "cały";
                                        }
                                        else if (czUb2.czyobzz == false && czUb2.nazwa_ozz.Trim() != "")
                                        {
                                            czyOb = "część";
                                        }
                                        else if ((czUb2.czyobzz == false || czUb2.czyobzz == true) && czUb2.nazwa_ozz.Trim() == "")
                                        {
                                            czyOb = "";
                                        }

                                        czyObStr += czyOb + "\n\n";

                                        for (int i = 0; i < ilosc; i++)
                                        {
                                            czyObStr += "\n";
                                        }
                                    }
                                    else
                                    {
                                        czyObStr = " \n\n";

                                        for (int i = 0; i < ilosc; i++)
                                        {
                                            czyObStr += "\n";
                                        }
                                    }
                                }

                                String ozczy = "";

                                // Whole-building flag for the record itself, separate from the
                                // per-part flags above. Only true gives "cały".
                                if (dane.czycalyb == true)
                                {
                                    ozczy = "cały";
                                }
                                else
                                {
                                    ozczy = "część";
                                }

                                string ulic;

                                // A street appears only when its symbol is non-blank, e.g. cecha
                                // "X", name "Y" and symbol "123" give "X Y (123)". A blank symbol
                                // leaves the column empty even if a name is present.
                                if (dane.id_u.Trim() != "")
                                {
                                    ulic = dane.cecha_u + " " + dane.naz_u + " (" + dane.id_u + ")";
                                }
                                else
                                    ulic = "";

                                //Wypełnianie tabeli danymi do wydruku
                                // One printed row per loss, e.g. miejscowosc "051 - Name (Town
                                // (0123), type) ".
                                RaportXML rap = new RaportXML();

                                // These header fields come from the record, apart from the quarter
                                // and year, which come from the parameters the record already
                                // matched.
                                rap.nazwa = u.nazwa;
                                rap.regon = u.regon;
                                rap.kwartal = kwStr;
                                rap.rok = rokSpr;
                                rap.wojewodztwo = u.woj + " - " + u.nazwa_woj;
                                rap.powiat = u.pow + " - " + u.nazwa_pow;
                                // The gmina column stays empty; the gmina code and name are
                                // printed inside miejscowosc instead.
                                rap.gmina = "";
                                rap.lp = lp;
                                rap.miejscowosc = u.gmi + u.rodz + " - " + u.nazwa_gmi + " (" + dane.naz_miej + " (" +
                                    dane.id_miej + "), " + dane.typ_miej + ") ";
                                rap.ulica = ulic;
                                rap.nrdomu = dane.nr_domu;
                                rap.czycalybudynek = ozczy;
                                rap.adresdod = dane.adres_dod;
                                rap.przyczynaubytku1 = dane.przyczyna;
                                rap.nrmieszobzz = nrMieszStr;
                                rap.czycalyobiekt = czyObStr;
                                rap.przyczynaubytku2 = przyczynaStr;

                                // ListaStat is a field, so this row survives across calls to
                                // TworzListe.
                                ListaStat.Add(rap);

                                lp++;
                            }
                        }
                    }
                }
            }
            else if (co != "1")
            {
                // Same pipeline as the "1" branch, limited to the gmina encoded in co. co must
                // have at least three characters, otherwise Substring throws
                // ArgumentOutOfRangeException.
                Int32 countFirstQuery = lista.Where(ubytek => ubytek.rok == rokSpr &&
                    ubytek.kwartal == kw &&
                    ubytek.regon == regon &&
                    ubytek.woj == woj &&
                    ubytek.pow == pow &&
                    ubytek.gmi == co.Substring(0, 2) &&
                    ubytek.rodz == co.Substring(2, 1)).Select(ubytek => new { ubytek.woj, ubytek.pow, ubytek.gmi, ubytek.rodz }
                    ).Distinct().ToList().Count();



                // Zero means no record in lista matches the parameters and this gmina, so no rows
                // are added.
                if (countFirstQuery > 0)
                {
                    var gminy = lista.Where(ubytek => ubytek.rok == rokSpr &&
                        ubytek.kwartal == kw &&
                        ubytek.regon == regon &&
                        ubytek.woj == woj &&
                        ubytek.pow == pow &&
                        ubytek.gmi == co.Substring(0, 2) &&
                        ubytek.rodz == co.Substring(2, 1)).Select(ubytek => new { ubytek.woj, ubytek.pow, ubytek.gmi, ubytek.rodz }
                        ).Distinct();

                    foreach (var gmina in gminy)
                    {
                        #region Kwartał

                        String kwStr = "";

                        if (kw == 1)
                            kwStr = "I";
                        else if (kw == 2)
                            kwStr = "II";
                        else if (kw == 3)
                            kwStr = "III";
                        else if (kw == 4)
                            kwStr = "IV";

                        #endregion

                        Int32 countSecondQuery = lista.Where(ubytek => ubytek.rok == rokSpr &&
                            ubytek.kwartal == kw &&
                            ubytek.regon == regon &&
                            ubytek.woj == woj &&
                            ubytek.pow == pow &&
                            ubytek.gmi == gmina.gmi &&
                            ubytek.rodz == gmina.rodz).Select(ubytek => new { ubytek.woj, ubytek.pow, ubytek.gmi, ubytek.rodz }).Count();

                        if (countSecondQuery > 0)
                        {
                            var ubytkiGminy = lista.Where(ubytek => ubytek.rok == rokSpr &&
                                ubytek.kwartal == kw &&
                                ubytek.regon == regon &&
                                ubytek.woj == woj &&
                                ubytek.pow == pow &&
                                ubytek.gmi == gmina.gmi &&
                                ubytek.rodz == gmina.rodz).Select(ubytek => new { ubytek.nazwa, ubytek.regon, ubytek.woj, ubytek.nazwa_woj, ubytek.pow, ubytek.nazwa_pow, ubytek.gmi, ubytek.nazwa_gmi, ubytek.rodz, ubytek.id }
                                );

                            // Numbering starts at 1 for the selected gmina.
                            Int32 lp = 1;
                            foreach (var u in ubytkiGminy)
                            {
                                // As in the other branch, each id must match exactly one record in
                                // lista, or Single throws.
                                var dane = lista.Where(ubytek => ubytek.id == u.id).Select(ubytek =>
                                    new
                                    {
                                        czesci = ubytek.czesciUbytku,
                                        naz_miej = ubytek.nazwa_miej,
                                        ubytek.id_miej,
                                        typ_miej = ubytek.naz_rm_mi,
                                        ubytek.cecha_u,
                                        naz_u = ubytek.nazwa_u,
                                        id_u = ubytek.sym_u,
                                        ubytek.nr_domu,
                                        ubytek.adres_dod,
                                        czycalyb = ubytek.czycaly,
                                        przyczyna = ubytek.przycalb,
                                        ubytek.id
                                    }
                                    ).Single();

                                String nrMieszStr = "";
                                String przyczynaStr = "";
                                String czyObStr = "";

                                foreach (czescUbytku czUb2 in dane.czesci)
                                {
                                    nrMieszStr += czUb2.nr_miesz.Trim() + czUb2.nazwa_ozz.Trim() + "\n\n";

                                    // Same padding rule: one extra line per full 62 characters of
                                    // the part's text.
                                    Int32 ilosc = (czUb2.nr_miesz.Trim().Length +
                                        czUb2.nazwa_ozz.Trim().Length) / 62;

                                    // Needs a non-blank, non-null reason in every part, or this
                                    // line throws.
                                    przyczynaStr += czUb2.przyczyna.Trim().Substring(0, 1) + "\n\n";

                                    for (int i = 0; i < ilosc; i++)
                                    {
                                        przyczynaStr += "\n";
                                    }

                                    String czyOb = "";

                                    // Same choice of czyOb as in the "1" branch.
                                    if (przyczynaStr.Trim() != "")
                                    {
                                        if (czUb2.czyobzz == true && czUb2.nazwa_ozz.Trim() != "")
                                        {
                                            czyOb = "cały";
                                        }
                                        else if (czUb2.czyobzz == false && czUb2.nazwa_ozz.Trim() != "")
                                        {
                                            czyOb = "część";
                                        }
                                        else if ((czUb2.czyobzz == false || czUb2.czyobzz == true) && czUb2.nazwa_ozz.Trim() == "")
                                        {
                                            czyOb = "";
                                        }

                                        czyObStr += czyOb + "\n\n";

                                        for (int i = 0; i < ilosc; i++)
                                        {
                                            czyObStr += "\n";
                                        }
                                    }
                                    else
                                    {
                                        czyObStr = " \n\n";

                                        for (int i = 0; i < ilosc; i++)
                                        {
                                            czyObStr += "\n";
                                        }
                                    }
                                }

                                String ozczy = "";

                                if (dane.czycalyb == true)
                                {
                                    ozczy = "cały";
                                }
                                else
                                {
                                    ozczy = "część";
                                }

                                string ulic;

                                // The street is printed only when its symbol is non-blank.
                                if (dane.id_u.Trim() != "")
                                {
                                    ulic = dane.cecha_u + " " + dane.naz_u + " (" + dane.id_u + ")";
                                }
                                else
                                    ulic = "";

                                //Wypełnianie tabeli danymi do wydruku
                                RaportXML rap = new RaportXML();

                                rap.nazwa = u.nazwa;
                                rap.regon = u.regon;
                                rap.kwartal = kwStr;
                                rap.rok = rokSpr;
                                rap.wojewodztwo = u.woj + " - " + u.nazwa_woj;
                                rap.powiat = u.pow + " - " + u.nazwa_pow;
                                rap.gmina = "";
                                rap.lp = lp;
                                // Produces the same miejscowosc layout as the "1" branch.
                                rap.miejscowosc = u.gmi + u.rodz + " - " + u.nazwa_gmi + " (" + dane.naz_miej + " (" +
                                    dane.id_miej + "), " + dane.typ_miej + ") ";
                                rap.ulica = ulic;
                                rap.nrdomu = dane.nr_domu;
                                rap.czycalybudynek = ozczy;
                                rap.adresdod = dane.adres_dod;
                                rap.przyczynaubytku1 = dane.przyczyna;
                                rap.nrmieszobzz = nrMieszStr;
                                rap.czycalyobiekt = czyObStr;
                                rap.przyczynaubytku2 = przyczynaStr;

                                ListaStat.Add(rap);

                                lp++;
                            }
                        }
                    }
                }
            }

            // Returns the ListaStat field itself, including rows from earlier calls, not a copy.
            return ListaStat;
        }
    }
}
