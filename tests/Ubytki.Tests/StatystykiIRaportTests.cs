/*
 * Checks the per-commune statistics from CStatystyki and the print rows from CRaportUbytkow, using
 * reports stored by Sprawozdania.Dodaj. The report rows are tested for one commune and for all
 * communes.
 */
using System.Linq;
using Xunit;
using static Ubytki.Tests.Sprawozdania;

namespace Ubytki.Tests
{
    public class StatystykiIRaportTests
    {
        [Fact]
        public void StatystykiGminZSumaPowiatuNaPoczatku()
        {
            using (var katalog = new KatalogRoboczy())
            {
                katalog.UstawParametry();
                Dodaj(1, "011", "0935954", "09843", "12", Mieszkanie("1", "5"), Obiekt("2", "garaż"));
                Dodaj(2, "032", "0193000", "", "7", Mieszkanie("1", "2"));

                var wiersze = new CStatystyki().LiczStaty().Cast<Statys>()
                    .Select(s => (s.gmi, s.rodz, s.liczbaFor, s.liczbaMiesz, s.liczbaObie)).ToList();

                // The county total comes first and sums the communes. Form 1 has a flat and a
                // garage, and form 2 has a flat. That gives 2 forms, 2 flats and 1 object,
                // followed by communes 01 and 03 in order.
                Assert.Equal(new[] { ("Powiat", "razem", 2, 2, 1), ("01", "1", 1, 1, 1), ("03", "2", 1, 1, 0) }, wiersze);
            }
        }

        [Fact]
        public void WydrukJednejGminyIWszystkich()
        {
            using (var katalog = new KatalogRoboczy())
            {
                katalog.UstawParametry();
                Dodaj(1, "011", "0935954", "09843", "12", Mieszkanie("1", "5"), Obiekt("2", "garaż"));
                Dodaj(2, "011", "0935954", "", "14", Mieszkanie("1", "1"));
                Dodaj(3, "032", "0193000", "", "7", Mieszkanie("1", "2"));

                CRaportUbytkow raport = new CRaportUbytkow();
                raport.PobierzUbytkiZPliku();
                // Passing "011" keeps only forms 1 and 2, numbered 1 and 2 within the commune.
                var gmina = raport.TworzListe("011", raport.ListaZUbytkami.Cast<Ubytek>().ToList()).Cast<RaportXML>().ToList();

                Assert.Equal(new[] { 1, 2 }, gmina.Select(r => r.lp));
                // The quarter is printed as the Roman numeral "I".
                Assert.All(gmina, r => Assert.Equal("I", r.kwartal));
                Assert.All(gmina, r => Assert.Equal("Starostwo Powiatowe w Bolesławcu", r.nazwa));
                // The street is shown as its prefix and name, followed by its symbol in
                // parentheses.
                Assert.Equal("ul. Ulica 09843 (09843)", gmina[0].ulica);
                Assert.Equal("", gmina[1].ulica);
                // Each part adds its flat number or object name followed by two newlines: "5\n\n"
                // from the flat, then "garaż\n\n" from the garage.
                Assert.Equal("5\n\ngaraż\n\n", gmina[0].nrmieszobzz);

                raport = new CRaportUbytkow();
                raport.PobierzUbytkiZPliku();
                var wszystkie = raport.TworzListe("1", raport.ListaZUbytkami.Cast<Ubytek>().ToList()).Cast<RaportXML>();

                // With "1", rows for both communes are returned, and lp restarts at 1 for commune
                // 03.
                Assert.Equal(new[] { 1, 2, 1 }, wszystkie.Select(r => r.lp));
            }
        }
    }
}
