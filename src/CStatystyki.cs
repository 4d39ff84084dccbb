/*
 * Builds quarterly statistics rows from Ubytek records. The CStatystyki constructor runs
 * Parametry.OdczytParametrowZPliku before any LiczStaty call, and LiczStaty takes its filters from
 * static Parametry fields. LiczStaty fetches records for the configured regon, rok, kwartal, woj
 * and pow, and groups them by (woj, pow, gmi, rodz). For each group it counts distinct record ids
 * and the parts whose nazwa_zz is "obiekt" or "mieszkanie". It returns one Statys total row for
 * the whole pow, then one Statys row per group.
 */
namespace Ubytki
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    class CStatystyki
    {
        /// <summary>
        /// Rows accumulate in this field, so a second LiczStaty call on the same instance appends
        /// to the rows from the first call. The untyped list holds Statys objects.
        /// </summary>
        System.Collections.ArrayList ListaStat = new System.Collections.ArrayList();

        /// <summary>
        /// Runs Parametry.OdczytParametrowZPliku at construction, so that call has already run
        /// before LiczStaty reads regon, rok, kwartal, woj and pow from Parametry.
        /// </summary>
        public CStatystyki() //konstruktor klasy
        {
            Parametry.OdczytParametrowZPliku();
        }

        public System.Collections.ArrayList LiczStaty()
        {

            // The records are requested with these parameters, but every query below filters again
            // on the same values. rok and kwartal are strings and are parsed with int.Parse inside
            // each filter, which throws FormatException on non-numeric text.
            List<Ubytek> listaUbytkow = Ubytek.pobierzListeUbytkow(Parametry.regon, Parametry.rok, Parametry.kwartal, Parametry.woj, Parametry.pow);

        

            
            // Counts distinct (woj, pow, gmi, rodz) combinations. Anonymous types compare by
            // value, so Distinct merges records that share all four. With zero matches this block
            // is skipped, and because sumax below is the same count, nothing is added at all.
            int suma = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == Parametry.woj && ubytek.pow == Parametry.pow).Select(ubytek => new { ubytek.woj,
                                                                                                                                                                                                ubytek.pow,
                                                                                                                                                                                                ubytek.gmi,
                                                                                                                                                                                                ubytek.rodz }).Distinct().Count();
            if (suma > 0)
            {
                // Groups are sorted by gmi, then rodz, before duplicates are dropped.
                var wiersze = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == Parametry.woj && ubytek.pow == Parametry.pow)
                                           .OrderBy(ubytek => ubytek.gmi)
                                           .ThenBy(ubytek => ubytek.rodz)
                                           .Select(ubytek => new {
                                               ubytek.woj,
                                               ubytek.pow,
                                               ubytek.gmi,
                                               ubytek.rodz
                                           })
                                           .Distinct();

                int sumaforUW = 0;
                int ilemieszUW = 0;
                int ileobiektowUW = 0;

               foreach (var wiersz in wiersze)
               {
                    // sumaf is the number of distinct record ids in this group, used as the form
                    // count. An id listed twice counts once.
                    int sumaf = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == wiersz.woj && ubytek.pow == wiersz.pow && ubytek.gmi == wiersz.gmi && ubytek.rodz == wiersz.rodz).Select(ubytek => ubytek.id).Distinct().Count();
                    if (sumaf > 0)
                    { 
                        var idUbytkow = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == wiersz.woj && ubytek.pow == wiersz.pow && ubytek.gmi == wiersz.gmi && ubytek.rodz == wiersz.rodz).Select(ubytek => ubytek.id).Distinct();

                        foreach (int idUbytku in idUbytkow)
                        {
                            // Single throws InvalidOperationException if more than one record in
                            // listaUbytkow has this id, so ids must be unique there.
                            var czesci = listaUbytkow.Where(ubytek => ubytek.id == idUbytku).Select(ubytek => ubytek.czesciUbytku).Single();

                            foreach (czescUbytku czesc in czesci)
                            {

                                // Only the exact, case-sensitive strings "obiekt" and "mieszkanie"
                                // are counted, and any other nazwa_zz is ignored. Example: parts
                                // obiekt, mieszkanie, mieszkanie under id 5 and obiekt under id 7
                                // give 2 forms, 2 mieszkanie and 2 obiekt.
                                if (czesc.nazwa_zz == "obiekt")
                                {
                                    ileobiektowUW = ileobiektowUW + 1;
                                }
                                else if (czesc.nazwa_zz == "mieszkanie")
                                {
                                    ilemieszUW = ilemieszUW + 1;
                                }

                            }

                        }
                    }

                    sumaforUW = sumaforUW + sumaf;

                }

                // The summary row for the whole pow is marked with gmi "Powiat" and rodz "razem".
                // It is added before any per-group row.
                Statys sumUWrozl = new Statys
                {
                    regon = Parametry.regon,
                    rok = int.Parse(Parametry.rok),
                    kwartal = int.Parse(Parametry.kwartal),
                    woj = Parametry.woj,
                    pow = Parametry.pow,
                    gmi = "Powiat",
                    rodz = "razem",
                    liczbaFor = sumaforUW,
                    liczbaMiesz = ilemieszUW,
                    liczbaObie = ileobiektowUW
                };

                ListaStat.Add(sumUWrozl);



            }

            int sumax = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == Parametry.woj && ubytek.pow == Parametry.pow).Select(ubytek => new
            {
                ubytek.woj,
                ubytek.pow,
                ubytek.gmi,
                ubytek.rodz
            }).Distinct().Count();

            if (sumax > 0)
            {
                // A second pass over the same groups, in the same order, emits one row per group.
                var wierszex = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == Parametry.woj && ubytek.pow == Parametry.pow)
                                         .OrderBy(ubytek => ubytek.gmi)
                                         .ThenBy(ubytek => ubytek.rodz)
                                         .Select(ubytek => new {
                                             ubytek.woj,
                                             ubytek.pow,
                                             ubytek.gmi,
                                             ubytek.rodz
                                         })
                                         .Distinct();

                foreach (var wiersz in wierszex)
                {

                    int suma3 = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == wiersz.woj && ubytek.pow == wiersz.pow && ubytek.gmi == wiersz.gmi && ubytek.rodz == wiersz.rodz).Select(ubytek => ubytek.id).Distinct().Count();

                    // These counters reset for each group, unlike the UW totals above, so each row
                    // counts only its own group.
                    int ileforR = 0;
                    int ilemieszR = 0;
                    int ileobiektowR = 0;

                    if (suma3 > 0)
                    { 
                    
                        var idUbytkow = listaUbytkow.Where(ubytek => ubytek.rok == int.Parse(Parametry.rok) && ubytek.kwartal == int.Parse(Parametry.kwartal) && ubytek.regon == Parametry.regon && ubytek.woj == wiersz.woj && ubytek.pow == wiersz.pow && ubytek.gmi == wiersz.gmi && ubytek.rodz == wiersz.rodz).Select(ubytek => ubytek.id).Distinct();

                        foreach (int idUbytku in idUbytkow)
                        {
                            var czesci2 = listaUbytkow.Where(ubytek => ubytek.id == idUbytku).Select(ubytek => ubytek.czesciUbytku).Single();

                            foreach (czescUbytku czesc2 in czesci2)
                            {

                                if (czesc2.nazwa_zz == "obiekt")
                                {
                                    ileobiektowR = ileobiektowR + 1;
                                }
                                else if (czesc2.nazwa_zz == "mieszkanie")
                                {
                                    ilemieszR = ilemieszR + 1;
                                }

                            }

                        }

                        // ileforR starts at zero, so it ends equal to suma3, the group's distinct
                        // id count.
                        ileforR = ileforR + suma3;

                        Statys statx = new Statys
                        {
                            regon = Parametry.regon,
                            rok = int.Parse(Parametry.rok),
                            kwartal = int.Parse(Parametry.kwartal),
                            woj = Parametry.woj,
                            pow = Parametry.pow,
                            gmi = wiersz.gmi,
                            rodz = wiersz.rodz,
                            liczbaFor = ileforR,
                            liczbaMiesz = ilemieszR,
                            liczbaObie = ileobiektowR
                        };

                        ListaStat.Add(statx);

                    }
                }
            }

            // The total row comes first, then the group rows. With no matching records, the list
            // is returned unchanged and rok and kwartal are never parsed.
            return ListaStat;
        }

    }

    /// <summary>
    /// Holds one part of a Ubytek record as public fields. Only nazwa_zz is read in this file, to
    /// decide which counter the part adds to.
    /// </summary>
    public class czescUbytku
    {
        public string lp;
        public string nazwa_zz;
        public string nr_miesz;
        public string nozz_id;
        public string nazwa_ozz;
        public Boolean czyobzz;
        public string przyczyna;

    }
}
