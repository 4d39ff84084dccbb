/*
 * Tests that a report check raises each error symbol for the right form, and that a form with
 * several addresses gets each error once. Both tests build a working directory with KatalogRoboczy
 * and set the parameters with UstawParametry before any Dodaj, because Dodaj reads Parametry.
 * Sprawozdania.Dodaj stores the reports, PobierzUbytkiZPliku loads them, and SprawdzBledy returns
 * the errors. Each error gives its symbol, its commune and the form numbers it applies to.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Ubytki.Tests.Sprawozdania;

namespace Ubytki.Tests
{
    public class KontrolaTests
    {
        [Fact]
        public void KazdyBladZglaszanyDlaSwojegoFormularza()
        {
            using (var katalog = new KatalogRoboczy())
            {
                katalog.UstawParametry();
                // Form 1 is the only one in commune "09", and it is expected to raise B1. That
                // error is matched by gmi, not by form number.
                Dodaj(1, "092", "0193000", "", "1", Mieszkanie("1", "1"));
                // Form 2 is stored here, then stored again after its extra address and parts are
                // changed, so the file holds two differing entries for id 2.
                Ubytek drugiAdres = Dodaj(2, "032", "0193000", "13922", "2", Mieszkanie("1", "1"));
                drugiAdres.adres_dod = "oficyna";
                drugiAdres.czesciUbytku = new List<czescUbytku> { Mieszkanie("2", "2") };
                drugiAdres.DodajUbytek();
                // Two parts share lp "1"; B3 is expected for form 3.
                Dodaj(3, "032", "0193000", "", "3", Mieszkanie("1", "1"), Mieszkanie("1", "2"));
                Dodaj(4, "032", "0999999", "", "4", Mieszkanie("1", "1"));
                Dodaj(5, "032", "0193000", "99999", "5", Mieszkanie("1", "1"));
                // Two different reports share id 6, which gives B6 for form 6.
                Dodaj(6, "032", "0193000", "", "6a", Mieszkanie("1", "1"));
                Dodaj(6, "032", "0193000", "", "6b", Mieszkanie("2", "2"));
                // Forms 7 and 8 repeat the same address with lp "1". The resulting B7 lists both
                // forms as "7, 8, ", with a trailing separator.
                Dodaj(7, "032", "0193000", "", "7", Mieszkanie("1", "1"));
                Dodaj(8, "032", "0193000", "", "7", Mieszkanie("1", "2"));
                Dodaj(9, "011", "0935954", "", "9", Mieszkanie("1", "1"));
                // Form 10 uses reason "7" instead of the default "1", and B9 is expected.
                Dodaj(10, "032", "0193000", "", "10", Mieszkanie("1", "1", "7"));
                Dodaj(11, "032", "0193000", "", "11", Mieszkanie("1", "3"), Mieszkanie("2", "3"));
                // Form 12 is valid, with a street in commune 011 and a flat plus an object, so no
                // error may name it.
                Dodaj(12, "011", "0935954", "09843", "12", Mieszkanie("1", "5"), Obiekt("2", "garaż"));

                Kontrola kontrola = new Kontrola();
                kontrola.PobierzUbytkiZPliku();
                var bledy = kontrola.SprawdzBledy().Cast<Blad>().ToList();

                Assert.Contains(bledy, b => b.symbolBledu == "B1" && b.gmi == "09");
                foreach (var (symbol, formularz) in new[] { ("B2", "2"), ("B3", "3"), ("B4", "4"), ("B5", "5"), ("B6", "6"), ("B7", "7, 8, "), ("B8", "9"), ("B9", "10"), ("B10", "11") })
                {
                    Assert.Contains(bledy, b => b.symbolBledu == symbol && b.nr_form == formularz);
                }
                // nr_form can list several forms, so it is split on commas before comparing.
                Assert.DoesNotContain(bledy, b => b.nr_form.Split(',').Any(f => f.Trim() == "12"));
                // Errors must come sorted by commune, then by the number after "B". For example,
                // "B10" parses to 10, so it follows B9 rather than B1.
                Assert.Equal(bledy.OrderBy(b => b.gmi).ThenBy(b => int.Parse(b.symbolBledu.Substring(1))).Select(b => b.symbolBledu),
                    bledy.Select(b => b.symbolBledu));
            }
        }

        /// <summary>
        /// Each form has one valid address and one with a single fault. The check must go past the
        /// first address and report the fault once, for that form only.
        /// </summary>
        [Fact]
        public void FormularzZKilkomaAdresamiSprawdzanyBezPrzerwania()
        {
            using (var katalog = new KatalogRoboczy())
            {
                katalog.UstawParametry();
                // Form 1 has two valid addresses and must raise none of the errors checked below.
                Dodaj(1, "011", "0935954", "09843", "1", Mieszkanie("1", "1"));
                Dodaj(1, "032", "0193000", "", "1", Mieszkanie("1", "1"));
                Dodaj(2, "032", "0193000", "", "2", Mieszkanie("1", "1"));
                Dodaj(2, "032", "0999999", "", "2", Mieszkanie("2", "2"));
                Dodaj(3, "011", "0935954", "09843", "3", Mieszkanie("1", "1"));
                Dodaj(3, "011", "0935954", "99999", "3", Mieszkanie("2", "2"));
                Dodaj(4, "011", "0935954", "00254", "4", Mieszkanie("1", "1"));
                // The second address of form 4 lacks a street in commune 011, the case that gives
                // B8 for form 4 alone.
                Dodaj(4, "011", "0935954", "", "4", Mieszkanie("2", "2"));

                Kontrola kontrola = new Kontrola();
                kontrola.PobierzUbytkiZPliku();
                var bledy = kontrola.SprawdzBledy().Cast<Blad>().ToList();

                Assert.Equal(new[] { "2" }, bledy.Where(b => b.symbolBledu == "B4").Select(b => b.nr_form));
                // The error text carries the offending locality code.
                Assert.Contains("0999999", bledy.Single(b => b.symbolBledu == "B4").trescBledu);
                Assert.Equal(new[] { "3" }, bledy.Where(b => b.symbolBledu == "B5").Select(b => b.nr_form));
                Assert.Contains("99999", bledy.Single(b => b.symbolBledu == "B5").trescBledu);
                Assert.Equal(new[] { "4" }, bledy.Where(b => b.symbolBledu == "B8").Select(b => b.nr_form));
            }
        }
    }
}
