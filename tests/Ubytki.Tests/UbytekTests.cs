/*
 * Round-trips a report through Ubytek's storage. The test reads the report by id and finds it by
 * regon, year, quarter, voivodeship and county. It then deletes the report, reuses its id, and
 * deletes it again.
 */
using System.Linq;
using Xunit;
using static Ubytki.Tests.Sprawozdania;

namespace Ubytki.Tests
{
    public class UbytekTests
    {
        [Fact]
        public void SprawozdanieZapisaneOdczytaneWymienioneIUsuniete()
        {
            using (var katalog = new KatalogRoboczy())
            {
                katalog.UstawParametry();
                // In an empty directory MaksymalneID() + 1 gives id 1, which is read back next.
                Dodaj(Ubytek.MaksymalneID() + 1, "011", "0935954", "09843", "12", Mieszkanie("1", "5"), Obiekt("2", "garaż"));

                Ubytek odczytany = Ubytek.pobierzUbytek("1");
                Assert.Equal(1, odczytany.id);
                Assert.Equal("Ulica 09843", odczytany.nazwa_u);
                Assert.False(odczytany.dolaczany);
                Assert.Equal(new[] { "mieszkanie", "obiekt" }, odczytany.czesciUbytku.Select(c => c.nazwa_zz));
                Assert.Equal("garaż", odczytany.czesciUbytku[1].nazwa_ozz);
                Assert.True(odczytany.czesciUbytku[1].czyobzz);

                // The filters match the values the report took from Parametry, so the one stored
                // report yields a single commune, 01 of kind 1.
                TerytUnit gmina = Assert.Single(Ubytek.pobierzGminyZeSprawozdan("123456785", "2024", "1", "02", "01"));
                Assert.Equal("01" + "1", gmina.CommuneCode + gmina.CommuneKind);
                Assert.Equal(1, Assert.Single(Ubytek.pobierzDaneOSprawozdaniach("123456785", "2024", "1", "02", "01", "01", "1")).id);

                Ubytek.kasujFormularz("1");
                // Once form 1 is deleted, its id can be reused, and the new report becomes the
                // highest id.
                Dodaj(1, "032", "0193000", "", "7", Mieszkanie("1", "2"));
                Assert.Equal("7", Ubytek.pobierzUbytek("1").nr_domu);
                Assert.Equal(1, Ubytek.MaksymalneID());

                Ubytek.kasujFormularz("1");
                // After the last delete, no commune is left for these filters.
                Assert.Empty(Ubytek.pobierzGminyZeSprawozdan("123456785", "2024", "1", "02", "01"));
            }
        }
    }
}
