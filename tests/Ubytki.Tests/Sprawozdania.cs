/*
 * Builds test reports from the current Parametry plus a few arguments, and stores each one through
 * DodajUbytek. Mieszkanie and Obiekt build the parts. Parametry must hold numeric rok and kwartal
 * beforehand, because Dodaj parses both with int.Parse.
 */
using System.Linq;

namespace Ubytki.Tests
{
    /// <summary>
    /// Reports of the settings' unit and period, filled and stored the way FormUbytek does it.
    /// </summary>
    static class Sprawozdania
    {
        /// <summary>
        /// gmina is the commune code with its kind, e.g. "032".
        /// </summary>
        public static Ubytek Dodaj(int id, string gmina, string idMiej, string symU, string nrDomu, params czescUbytku[] czesci)
        {
            // The commune argument splits after two characters, so "032" gives gmi "03" and rodz
            // "2". When symU is empty, the street prefix and name stay empty too. data_dodania
            // ends in the id padded to two digits: id 7 gives "2024-02-01 10:00:07".
            Ubytek u = new Ubytek
            {
                id = id,
                regon = Parametry.regon,
                rok = int.Parse(Parametry.rok),
                kwartal = int.Parse(Parametry.kwartal),
                woj = Parametry.woj,
                nazwa_woj = "DOLNOŚLĄSKIE",
                pow = Parametry.pow,
                nazwa_pow = "bolesławiecki",
                data_jedn = Parametry.sloJednTer,
                data_miej = Parametry.sloMiej,
                data_ulic = Parametry.sloUlic,
                gmi = gmina.Substring(0, 2),
                rodz = gmina.Substring(2),
                nazwa_gmi = "Gmina " + gmina,
                id_miej = idMiej,
                nazwa_miej = "Miejscowość " + idMiej,
                naz_rm_mi = "wieś",
                sym_u = symU,
                cecha_u = symU == "" ? "" : "ul.",
                nazwa_u = symU == "" ? "" : "Ulica " + symU,
                nr_domu = nrDomu,
                adres_dod = "",
                czycaly = false,
                przycalb = "1",
                data_dodania = "2024-02-01 10:00:" + id.ToString("00"),
                dolaczany = false,
                czesciUbytku = czesci.ToList()
            };
            // The report is stored before it is returned, so a caller can change it and call
            // DodajUbytek again.
            u.DodajUbytek();
            return u;
        }

        /// <summary>
        /// The reason defaults to "1" unless a test passes another.
        /// </summary>
        public static czescUbytku Mieszkanie(string lp, string nr, string przyczyna = "1")
        {
            return new czescUbytku { lp = lp, nazwa_zz = "mieszkanie", nr_miesz = nr, nazwa_ozz = "", przyczyna = przyczyna };
        }

        public static czescUbytku Obiekt(string lp, string nazwa)
        {
            // An object part has no flat number, and carries its name in nazwa_ozz, czyobzz set
            // and reason "3".
            return new czescUbytku { lp = lp, nazwa_zz = "obiekt", nr_miesz = "", nazwa_ozz = nazwa, czyobzz = true, przyczyna = "3" };
        }
    }
}
