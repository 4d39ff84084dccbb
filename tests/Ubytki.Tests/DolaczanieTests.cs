/*
 * Tests the round trip between two working folders: two reports are exported on the first and
 * joined on the second, which already holds one local report. The joined reports get ids after the
 * local one, are flagged and counted apart, are left out of a new export, and can be deleted
 * together while the local report stays intact.
 */
using System.IO;
using Xunit;
using static Ubytki.Tests.Sprawozdania;

namespace Ubytki.Tests
{
    public class DolaczanieTests
    {
        [Fact]
        public void PlikZJednegoKomputeraDolaczonyIUsunietyNaDrugim()
        {
            string plik = Path.GetTempFileName();
            using (var pierwszy = new KatalogRoboczy())
            {
                pierwszy.UstawParametry();
                Dodaj(1, "011", "0935954", "09843", "12", Mieszkanie("1", "5"));
                Dodaj(2, "032", "0193000", "", "7", Mieszkanie("1", "2"));
                // GenerujPlik returns the number of reports it exported, here both.
                Assert.Equal(2, FormGlowny.GenerujPlik());
                File.Copy("pliki generowane/doDolaczenia.xml", plik, true);
            }
            using (var drugi = new KatalogRoboczy())
            {
                drugi.UstawParametry();
                Dodaj(1, "032", "0193017", "", "3", Mieszkanie("1", "1"));

                Assert.Equal(2, FormGlowny.DolaczPlik(plik));

                // The local report keeps id 1, so the joined reports become 2 and 3, and the one
                // with house number 12 lands on 2.
                Assert.Equal(3, Ubytek.MaksymalneID());
                Assert.True(Ubytek.pobierzCzyDolaczony("2"));
                Assert.True(Ubytek.pobierzCzyDolaczony("3"));
                Assert.Equal("12", Ubytek.pobierzUbytek("2").nr_domu);
                Assert.Equal(1, Ubytek.iloscUbytkow("123456785", "2024", "1", "ubytki/dane_ubytki.xml", "niedolaczone"));
                Assert.Equal(2, Ubytek.iloscUbytkow("123456785", "2024", "1", "ubytki/dane_ubytki.xml", "dolaczone"));
                // Only the one local report is exported again; the joined reports are left out.
                Assert.Equal(1, FormGlowny.GenerujPlik());

                Ubytek.kasujWszystkieFormularzeDolaczone("123456785", "2024", "1");

                Assert.Equal(0, Ubytek.iloscUbytkow("123456785", "2024", "1", "ubytki/dane_ubytki.xml", "dolaczone"));
                Assert.Equal("3", Ubytek.pobierzUbytek("1").nr_domu);
            }
            File.Delete(plik);
        }
    }
}
