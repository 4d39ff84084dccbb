/*
 * Tests that Parametry reads back the values UstawParametry saved to param/.ubytki.parametry. The
 * tests also check that the file on disk contains neither the regon value nor the word "regon".
 * With no file, reading sets the values to empty.
 */
using System.IO;
using Xunit;

namespace Ubytki.Tests
{
    public class ParametryTests
    {
        [Fact]
        public void ZapisanePonownieOdczytaneIZaszyfrowane()
        {
            using (var katalog = new KatalogRoboczy())
            {
                katalog.UstawParametry();
                // The fields are cleared first, so the asserts prove the values came from the
                // file.
                Parametry.regon = Parametry.sloUlic = "";

                Parametry.OdczytParametrowZPliku();

                Assert.Equal("123456785", Parametry.regon);
                Assert.Equal("Starostwo Powiatowe w Bolesławcu", Parametry.nazwa);
                Assert.Equal("2024-01-15", Parametry.sloUlic);
                string naDysku = File.ReadAllText("param/.ubytki.parametry");
                Assert.DoesNotContain("123456785", naDysku);
                Assert.DoesNotContain("regon", naDysku);
            }
        }

        [Fact]
        public void BezPlikuWartosciPuste()
        {
            using (new KatalogRoboczy())
            {
                // The field is set to a non-empty value first, so the empty result shows that the
                // read overwrote it.
                Parametry.regon = "123456785";
                Parametry.OdczytParametrowZPliku();
                Assert.Equal("", Parametry.regon);
            }
        }
    }
}
