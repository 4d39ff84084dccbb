/*
 * Checks the loss rows loaded for one REGON, year and quarter against rules B1 to B10 and collects
 * one Blad record for each failure found. The constructor reads the parameters,
 * PobierzUbytkiZPliku then loads and flattens the rows, and SprawdzBledy groups them by the
 * territorial codes woj, pow, gmi and rodz and runs all ten rules on each group in the order B1 to
 * B10. The rules share the loaded list and append to one error list held by the instance. B1, B4
 * and B5 look codes up in dictionary tables whose names are built from the dictionary names read
 * from the parameter file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ubytki
{
    /// <summary>
    /// Holds the parameters, the flattened rows and the errors for one run, so the rule methods
    /// take only the group's four territorial codes and read everything else from the fields.
    /// </summary>
    internal class Kontrola
    {
        /// <summary>
        /// Flattened rows, one per part of a report, as built by PobierzUbytkiZPliku. Each rule
        /// filters this list by woj, pow, gmi and rodz and then by the form's id.
        /// </summary>
        List<Ubytek> listaZUbytkami = new List<Ubytek>();
        /// <summary>
        /// Receives Blad objects from every rule. Nothing in this class clears it, so a second call
        /// to SprawdzBledy on the same instance adds its errors after those of the first call.
        /// </summary>
        ArrayList ListaZBledami = new ArrayList();
        /// <summary>
        /// Quarter and year parsed from the parameter file. They are copied into every error and
        /// passed as strings when the rows are loaded.
        /// </summary>
        int kw; int rokSpr; string regon;
        /// <summary>
        /// Dictionary names from the parameters. Characters 2–3, 5–6 and 8–9 of each name are cut
        /// out to build table names, so each name must be at least ten characters long or Substring
        /// throws.
        /// </summary>
        string nazSloJednTer; string nazSloMiej; string nazSloUlic;
        /// <summary>
        /// Reads the parameters at construction, so a missing or malformed parameter file makes the
        /// constructor fail before any row is loaded.
        /// </summary>
        public Kontrola() { PobierzParametry(); }

        /// <summary>
        /// The year and quarter are passed to the loader as the decimal text of the parsed numbers,
        /// not as the raw parameter strings.
        /// </summary>
        public void PobierzUbytkiZPliku()
        {
            // This replaces the whole list. It must run before SprawdzBledy, which otherwise
            // checks an empty list.
            // One row per part, carrying its report's fields; a report with no part keeps one row
            // for the address checks.
            listaZUbytkami = Ubytek.pobierzListeUbytkow(regon, rokSpr.ToString(), kw.ToString())
                .SelectMany(u => u.czesciUbytku.Select(u.ZCzescia).DefaultIfEmpty(u)).ToList();
        }

        /// <summary>
        /// Copies the values read by Parametry into the fields. The dictionary names are copied
        /// only, and their length is checked only when a lookup cuts them.
        /// </summary>
        private void PobierzParametry()
        {
            // Must come first: the lines below read the Parametry fields that this call fills.
            Parametry.OdczytParametrowZPliku();
            // int.Parse throws FormatException on text that is not a number and
            // ArgumentNullException on null, so a bad quarter or year stops construction.
            kw = int.Parse(Parametry.kwartal);
            rokSpr = int.Parse(Parametry.rok);
            nazSloJednTer = Parametry.sloJednTer;
            nazSloMiej = Parametry.sloMiej;
            nazSloUlic = Parametry.sloUlic;
            regon = Parametry.regon;
        }



        /// <summary>
        /// Returns the shared error list after running every rule once per distinct group. With no
        /// loaded rows nothing is checked and the list is returned as it stands.
        /// </summary>
        public ArrayList SprawdzBledy()
        {
            /* Wyszukanie pozycji o takich samych symbolach TERYT (EWIDENCJA LUDNOŚCI) */
            var czyIstniejaGminyZUbytkami = (from ubytek in listaZUbytkami
                                             select new
                                             { rok = ubytek.rok, kwartal = ubytek.kwartal, woj = ubytek.woj, pow = ubytek.pow, gmi = ubytek.gmi, rodz = ubytek.rodz }
                            ).Distinct().Count();

            // Zero only when the list is empty, for example when PobierzUbytkiZPliku was not
            // called or loaded nothing. The rules are then skipped.
            if (czyIstniejaGminyZUbytkami > 0)
            {
                // Anonymous types compare by field values, so Distinct leaves one entry per
                // combination of year, quarter and the four codes. The rules ignore year and
                // quarter, so two entries that differ only in those run the same checks twice.
                var gminy = (from ubytek in listaZUbytkami
                             orderby ubytek.gmi, ubytek.rodz, ubytek.nrform
                             select new
                             { rok = ubytek.rok, kwartal = ubytek.kwartal, woj = ubytek.woj, pow = ubytek.pow, gmi = ubytek.gmi, rodz = ubytek.rodz }
                              ).Distinct();

                // One pass per group. Each rule re-filters the whole row list by the four codes,
                // so the work grows with groups times rows.
                foreach (var gminaUbytek in gminy)
                {
                    // B1 is checked once per group, not per form, so its error carries "-" in
                    // place of a form number.
                    if (!BladB1SprawdzSloTer(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz, nazSloJednTer))
                    {
                        ListaZBledami.Add(
                          new Blad { regon = regon, rok = rokSpr, kwartal = kw, woj = gminaUbytek.woj, pow = gminaUbytek.pow, gmi = gminaUbytek.gmi, rodz = gminaUbytek.rodz, nr_form = "-",
                              symbolBledu = "B1", trescBledu = "Symbol miasta/gminy nie występuje w słowniku jednostek podziału terytorialnego."});
                    }
                    // B2–B10 keep their own per-form loops and add to ListaZBledami directly;
                    // their order here decides the order of the errors within a group.
                    BladB2Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB3Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB4Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB5Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB6Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB7Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB8Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB9Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                    BladB10Sprawdz(gminaUbytek.woj, gminaUbytek.pow, gminaUbytek.gmi, gminaUbytek.rodz);
                }

            }

            // The same ArrayList instance is returned on every call, so a caller that keeps it
            // sees later additions too.
            return ListaZBledami;
        }


        /// <summary>
        /// B10 flags flat numbers that appear on more than one distinct lp within one form. Only
        /// rows whose nazwa_zz is exactly "mieszkanie" take part, so rows of any other kind never
        /// trigger it.
        /// </summary>
        private void BladB10Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            // Counts the group's distinct forms. When this is called from SprawdzBledy, the group
            // comes from the same list, so the count is at least one there.
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Counts the distinct flats of the form.
                    var iloscMieszkanWUbytkach = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id && ubytek.nazwa_zz == "mieszkanie" select new { nr_mesz = ubytek.nr_miesz }).Distinct().Count();
                    // When a form has no "mieszkanie" rows, the count is zero and the form is
                    // skipped.
                    if (iloscMieszkanWUbytkach > 0)
                    {
                        var mieszkania = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id && ubytek.nazwa_zz == "mieszkanie" select new { nr_miesz = ubytek.nr_miesz }).Distinct();
                        foreach (var nr_mieszkania in mieszkania)
                        {
                            // Distinct lp values for this flat number. Two rows with the same lp
                            // count once, so a repeated lp alone is left to B3.
                            var mieszkaniaWUbytkach = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id && ubytek.nr_miesz == nr_mieszkania.nr_miesz && ubytek.nazwa_zz =="mieszkanie" select new { lp = ubytek.lp }).Distinct().Count();

                            // Example: in form 7, rows with lp 1 and lp 3 both carry nr_miesz "5".
                            // The count is 2, the lp text built below becomes "1, 3, ", and one
                            // B10 error names form 7.
                            if (mieszkaniaWUbytkach > 1)
                            {
                                var pozycjeMieszkania = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id && ubytek.nr_miesz == nr_mieszkania.nr_miesz && ubytek.nazwa_zz == "mieszkanie" select new { lp = ubytek.lp }).Distinct();
                                // Every lp is followed by ", ", so the text always ends with a
                                // separator before the rest of the message.
                                string lp = "";
                                foreach (var mk in pozycjeMieszkania)
                                {
                                    lp = lp + mk.lp + ", ";
                                }
                                // One error per repeated flat number, so a form with two repeated
                                // flats gets two B10 entries.
                                ListaZBledami.Add(
                                new Blad
                                {
                                    regon = regon,
                                    rok = rokSpr,
                                    kwartal = kw,
                                    woj = woj,
                                    pow = pow,
                                    gmi = gmi,
                                    rodz = rodz,
                                    nr_form = form.id.ToString(),
                                    symbolBledu = "B10",
                                    trescBledu = "Adres ubytku mieszkania dla pozycji o Lp:" + lp + " nie jest unikalny w ramach formularza. Błąd do akceptacji."
                                });
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// B6 reports a form whose rows name more than one address, where an address is the triple
        /// of locality id, street symbol and house number.
        /// </summary>
        private void BladB6Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Flat number and other fields are left out, so flats in one building count as
                    // a single address. Example: rows at (m1, u1, "5") and (m1, u1, "7") give 2,
                    // and that raises B6.
                    var iloscAdresow = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { id_miej = ubytek.id_miej, sym_u = ubytek.sym_u, nr_domu = ubytek.nr_domu }).Distinct().Count();
                                        // At most one B6 error per form, however many addresses it
                                        // holds.
                                        if (iloscAdresow > 1)
                                        {
                        ListaZBledami.Add(
                          new Blad { regon = regon, rok = rokSpr, kwartal = kw, woj = woj, pow = pow, gmi = gmi, rodz = rodz, nr_form = form.id.ToString(), symbolBledu = "B6", trescBledu = "Grupa pól MIEJSCOWOŚĆ,ULICA,NR_DOMU nie jest unikalna w ramach sprawozdania." });
                    }
                }
            }
        }

        /// <summary>
        /// Błąd B7: Ten sam adres w kilku sprawozdaniach
        /// </summary>
        private void BladB7Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            // B7 compares whole forms: an address seen in several forms of the same group is
            // reported once, listing all those forms.
            var iloscAdresow = (from ubytek in listaZUbytkami
                              where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz
                              select new { id_miej = ubytek.id_miej, sym_u = ubytek.sym_u, nr_domu = ubytek.nr_domu }).Distinct().Count();

            // Zero only when no row of the group matches, in which case there is nothing to
            // compare.
            if (iloscAdresow > 0)
            {
                // Each distinct address triple of the group is tested on its own below.
                var adresy = (from ubytek in listaZUbytkami
                              where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz
                              select new { id_miej = ubytek.id_miej, sym_u = ubytek.sym_u, nr_domu = ubytek.nr_domu }).Distinct();

                foreach (var adres in adresy)
                {
                    // Sprawdź czy ten adres występuje w wielu formularzach
                    var iloscFormularzyZTymAdresem = (from ubytek in listaZUbytkami
                                                      where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz
                                                      && ubytek.id_miej == adres.id_miej
                                                      && ubytek.sym_u == adres.sym_u
                                                      && ubytek.nr_domu == adres.nr_domu
                                                      select ubytek.id).Distinct().Count();

                    // Counts distinct form ids, so several rows of one form at the same address do
                    // not count as several reports. B6 covers those within one form.
                    if (iloscFormularzyZTymAdresem > 1)
                    {
                        // Pobierz te formularze
                        var formularzeZTymAdresem = (from ubytek in listaZUbytkami
                                                     where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz
                                                     && ubytek.id_miej == adres.id_miej
                                                     && ubytek.sym_u == adres.sym_u
                                                     && ubytek.nr_domu == adres.nr_domu
                                                     orderby ubytek.nrform
                                                     select new { id = ubytek.id })
                                                    .Distinct();

                        // Example: forms 12 and 15 share an address, so nrFormStr becomes "12, 15,
                        // ". It is put both into nr_form and into the message, and B7 errors
                        // therefore have no single form number.
                        string nrFormStr = "";
                        foreach (var formularz in formularzeZTymAdresem)
                        {
                            // Ids follow the nrform ordering applied before Distinct.
                            nrFormStr += formularz.id + ", ";
                        }

                        // One error per shared address. Two addresses shared by the same pair of
                        // forms give two B7 entries with the same form list.
                        ListaZBledami.Add(
                          new Blad
                          {
                              regon = regon,
                              rok = rokSpr,
                              kwartal = kw,
                              woj = woj,
                              pow = pow,
                              gmi = gmi,
                              rodz = rodz,
                              nr_form = nrFormStr,
                              symbolBledu = "B7",
                              trescBledu = "Identyczny adres: MIEJSCOWOŚĆ,ULICA,NR_DOMU występuje w kilku sprawozdaniach " + nrFormStr + ", jeżeli dotyczy różnych budynków, to błąd do akceptacji."
                          });
                    }
                }
            }
        }

        /// <summary>
        /// B8 requires a street symbol on forms in groups whose rodz is "1", "4", "8" or "9". Any
        /// other rodz passes whatever the street.
        /// </summary>
        private void BladB8Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Never zero for a form taken from the same rows. It also keeps First below
                    // from throwing on an empty sequence.
                    var iloscObiektow = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { sym_u = ubytek.sym_u, cecha_u = ubytek.cecha_u, nazwa_u = ubytek.nazwa_u }).Distinct().Count();
                    if (iloscObiektow > 0)
                    {
                        // A row without a street symbol sorts first, so one such row in the form
                        // is enough for B8.
                        var obiekt = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id orderby ubytek.sym_u select new { sym_u = ubytek.sym_u, cecha_u = ubytek.cecha_u, nazwa_u = ubytek.nazwa_u }).First();
                        // Checked after the lookup, so groups with other rodz values still run the
                        // query and then add nothing.
                        if (rodz == "1" || rodz == "4" || rodz == "8" || rodz == "9")
                        {
                            // Only an empty string raises B8. The query takes the lowest sym_u,
                            // and "" sorts before any non-empty text, so one empty street among
                            // filled ones is enough.
                            if (obiekt.sym_u == "")
                            {
                                ListaZBledami.Add(
                                    new Blad
                                    {
                                        regon = regon,
                                        rok = rokSpr,
                                        kwartal = kw,
                                        woj = woj,
                                        pow = pow,
                                        gmi = gmi,
                                        rodz = rodz,
                                        nr_form = form.id.ToString(),
                                        symbolBledu = "B8",
                                        trescBledu = "Dla miast/delegatur/dzielnic adres musi zawierać nazwę ulicy."
                                    });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// B9 requires each reason code of a form to be one of the strings "1" to "5". Comparison
        /// is exact text, so " 1" or "01" fail.
        /// </summary>
        private void BladB9Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Distinct reasons, so a bad code repeated on many rows of one form yields a
                    // single error.
                    var iloscPrzyczyn = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { przyczyna = ubytek.przyczyna }).Distinct().Count();
                    if (iloscPrzyczyn > 0)
                    {
                        var przyczyny = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { przyczyna = ubytek.przyczyna }).Distinct();
                        foreach (var przyczyna in przyczyny)
                        {
                            // Example: a form with reasons "2", "7" and "0" gets two B9 errors,
                            // one for "7" and one for "0", while "2" passes.
                            if (przyczyna.przyczyna != "1" && przyczyna.przyczyna != "2" && przyczyna.przyczyna != "3" && przyczyna.przyczyna != "4" && przyczyna.przyczyna != "5")
                            {
                                ListaZBledami.Add(
                                    new Blad
                                    {
                                        regon = regon,
                                        rok = rokSpr,
                                        kwartal = kw,
                                        woj = woj,
                                        pow = pow,
                                        gmi = gmi,
                                        rodz = rodz,
                                        nr_form = form.id.ToString(),
                                        symbolBledu = "B9",
                                        trescBledu = "Przyczyna ubytku powinna być 1 lub 2 lub 3 lub 4 lub 5."
                                    });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// B5 looks up each street of a form in the street dictionary, paired with the locality the
        /// row gives for it.
        /// </summary>
        private void BladB5Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Empty street symbols and the value "99901" are excluded before lookup, so
                    // rows carrying them are never checked by B5.
                    var iloscUlicWmiej = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id && ubytek.sym_u != "" && ubytek.sym_u != "99901" select new { sym_u = ubytek.sym_u }).Distinct().Count();
                    if (iloscUlicWmiej > 0)
                    {
                        // Each street of the form, with its locality, is looked up on its own.
                        foreach (var ulica in (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id && ubytek.sym_u != "" && ubytek.sym_u != "99901" select new { sym_u = ubytek.sym_u, sym = ubytek.id_miej }).Distinct())
                            if (SprawdzIdUlicy(woj, pow, gmi, rodz, ulica.sym_u, ulica.sym, nazSloUlic) == false)
                            {
                                // One error per distinct street and locality pair not found,
                                // naming the street symbol, the dictionary name and the locality
                                // id.
                                ListaZBledami.Add(
                                    new Blad
                                    {
                                        regon = regon,
                                        rok = rokSpr,
                                        kwartal = kw,
                                        woj = woj,
                                        pow = pow,
                                        gmi = gmi,
                                        rodz = rodz,
                                        nr_form = form.id.ToString(),
                                        symbolBledu = "B5",
                                        trescBledu = "Ulica " + ulica.sym_u + " nie występuje w słowniku ulic z " + nazSloUlic + " w miejscowości " + ulica.sym
                                    });
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the table name and the codes to ulica.SprawdzDanaUliceWMiej and returns its
        /// answer unchanged.
        /// </summary>
        private bool SprawdzIdUlicy(string woj, string pow, string gmi, string rodz, string sym_u, string sym, string nazSloUlic)
        {
            // The table name is "u", then characters 8–9, 5–6 and 2–3 of the dictionary name, then
            // "_" and woj. Example: a name "ABCDEFGHIJ" with woj "14" gives "uIJFGCD_14".
            return ulica.SprawdzDanaUliceWMiej("u" + nazSloUlic.Substring(8, 2) + nazSloUlic.Substring(5, 2) + nazSloUlic.Substring(2, 2) + "_" + woj, woj, pow, gmi, rodz, sym_u, sym);
        }

        /// <summary>
        /// B3 reports a form in which some lp value occurs on more than one row.
        /// </summary>
        private void BladB3Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Counts all rows without Distinct. After flattening, every part of a report
                    // is its own row carrying the report's fields, so the count is per part.
                    var iloscLp = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { lp = ubytek.lp }).Count();
                    var iloscLpUnik = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { lp = ubytek.lp }).Distinct().Count();
                    // Example: rows with lp 1, 2 and 2 give 3 against 2 distinct, so the form gets
                    // one B3 error. Any number of repeats still gives a single error.
                    if (iloscLp != iloscLpUnik)
                    {
                        ListaZBledami.Add(
                          new Blad { regon = regon, rok = rokSpr, kwartal = kw, woj = woj, pow = pow, gmi = gmi, rodz = rodz, nr_form = form.id.ToString(), symbolBledu = "B3", trescBledu = "W sprawozdaniu " + form.id + " wartość LP nie jest unikalna." });
                    }
                }
            }
        }

        /// <summary>
        /// B4 looks up each distinct locality id of a form in the locality dictionary for the
        /// group's codes.
        /// </summary>
        private void BladB4Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach ( var form in formularze)
                {
                    // Each locality the form names in this municipality is looked up on its own.
                    foreach (var miejsc in (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { id_miej = ubytek.id_miej}).Distinct())
                        if (SprawdzIdMiej(woj, pow, gmi, rodz, miejsc.id_miej, nazSloMiej) == false)
                        {
                            // One error per locality not found. A locality shared by two forms is
                            // checked and reported once for each form.
                            ListaZBledami.Add(
                                new Blad
                                {
                                    regon = regon,
                                    rok = rokSpr,
                                    kwartal = kw,
                                    woj = woj,
                                    pow = pow,
                                    gmi = gmi,
                                    rodz = rodz,
                                    nr_form = form.id.ToString(),
                                    symbolBledu = "B4",
                                    trescBledu = "Miejscowość " + miejsc.id_miej + " nie występuje w słowniku miejscowości z " + nazSloMiej
                                });
                        }

                }
            }
        }

        /// <summary>
        /// Returns LocalityRecord.SprawdzDanaMiejscowosc's answer for the built table name, the
        /// four codes and the locality id.
        /// </summary>
        private bool SprawdzIdMiej(string woj, string pow, string gmi, string rodz, string symM, string nazSloMiej)
        {
            // Built like the street table name but with the prefix "wm". Example: a name
            // "ABCDEFGHIJ" with woj "02" gives "wmIJFGCD_02".
            return LocalityRecord.SprawdzDanaMiejscowosc("wm" + nazSloMiej.Substring(8, 2) + nazSloMiej.Substring(5, 2) + nazSloMiej.Substring(2, 2) + "_" + woj, woj, pow, gmi, rodz, symM);
        }

        /// <summary>
        /// B2 reports a form id whose rows do not all describe the same location in full detail.
        /// </summary>
        private void BladB2Sprawdz(string woj, string pow, string gmi, string rodz)
        {
            var iloscFormularzy1 = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select ubytek.id).Distinct().Count();
            if (iloscFormularzy1 > 0)
            {
                var formularze = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz select new { id = ubytek.id }).Distinct();
                foreach (var form in formularze)
                {
                    // Unlike B6, this compares locality and street names, the street's cecha, and
                    // adres_dod as well. A difference in spelling alone, with the same symbols, is
                    // therefore enough to raise B2.
                    var iloscObiekt = (from ubytek in listaZUbytkami where ubytek.woj == woj && ubytek.pow == pow && ubytek.gmi == gmi && ubytek.rodz == rodz && ubytek.id == form.id select new { id_miej = ubytek.id_miej, nazwa_miej = ubytek.nazwa_miej, naz_rm_mi = ubytek.naz_rm_mi, sym_u = ubytek.sym_u, cecha_u = ubytek.cecha_u, nazwa_u = ubytek.nazwa_u, nr_domu = ubytek.nr_domu, adres_dod = ubytek.adres_dod }).Distinct().Count();
                    // Example: two rows of form 4 equal in every field but adres_dod give 2, so B2
                    // is added for form 4, once however many variants exist.
                    if (iloscObiekt > 1)
                    {
                        ListaZBledami.Add(
                          new Blad { regon = regon, rok = rokSpr, kwartal = kw, woj = woj, pow = pow, gmi = gmi, rodz = rodz, nr_form = form.id.ToString(), symbolBledu = "B2", trescBledu = "Numer id nie jest unikalny w ramach gminy." });
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether the group's four codes are found by
        /// TerytUnit.SprawdzDanaJednostkeTerytorialna.
        /// </summary>
        private bool BladB1SprawdzSloTer(string woj, string pow, string gmi, string rodz, string nazSloJednTer)
        {
            // The table name is "tr" plus characters 8–9, 5–6 and 2–3 of the dictionary name, with
            // no woj suffix. Example: "ABCDEFGHIJ" gives "trIJFGCD".
            return TerytUnit.SprawdzDanaJednostkeTerytorialna("tr" + nazSloJednTer.Substring(8, 2) + nazSloJednTer.Substring(5, 2) + nazSloJednTer.Substring(2, 2), woj, pow, gmi, rodz);
        }


    }
}
