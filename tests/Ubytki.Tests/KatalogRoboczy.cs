/*
 * Gives each test its own temporary working folder. The constructor copies in the sample
 * dictionaries and seed data files from the test output folder and makes the new folder the
 * process's current directory. Dispose switches back and deletes the folder. Tests run one at a
 * time because the current directory and Parametry are shared by the whole process.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ubytki.Tests
{
    /// <summary>
    /// A fresh working folder with the sample dictionaries and empty data files; the program's
    /// paths are relative, so the test runs inside it.
    /// </summary>
    sealed class KatalogRoboczy : IDisposable
    {
        /// <summary>
        /// Captured by the field initializer before the constructor body changes the current
        /// directory, so Dispose can restore it.
        /// </summary>
        readonly string poprzedni = Directory.GetCurrentDirectory();
        /// <summary>
        /// A GUID in the name keeps the folders of different tests apart.
        /// </summary>
        public readonly string Sciezka = Path.Combine(Path.GetTempPath(), "ubytki-" + Guid.NewGuid().ToString("N"));

        public KatalogRoboczy()
        {
            string zrodlo = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Sciezka, "slowniki"));
            foreach (string plik in Directory.GetFiles(Path.Combine(zrodlo, "slowniki")))
                File.Copy(plik, Path.Combine(Sciezka, "slowniki", Path.GetFileName(plik)));
            foreach (string plik in new[] { "ubytki/dane_ubytki.xml", "pliki generowane/doDolaczenia.xml" })
            {
                // Each subfolder is created first because File.Copy does not create directories.
                Directory.CreateDirectory(Path.Combine(Sciezka, Path.GetDirectoryName(plik)));
                File.Copy(Path.Combine(zrodlo, plik), Path.Combine(Sciezka, plik));
            }
            Directory.SetCurrentDirectory(Sciezka);
        }

        public void UstawParametry(string regon = "123456785")
        {
            Parametry.regon = regon;
            Parametry.nazwa = "Starostwo Powiatowe w Bolesławcu";
            Parametry.rok = "2024";
            Parametry.kwartal = "1";
            Parametry.woj = "02";
            Parametry.pow = "01";
            // With all three dates the same, every dictionary name built from them ends in 150124,
            // for example tr150124.
            Parametry.sloJednTer = Parametry.sloMiej = Parametry.sloUlic = "2024-01-15";
            // The values are also written to the parameters file, so code that reads the settings
            // from disk sees the same values.
            Parametry.ZapisParametrowDoPliku();
        }

        public void Dispose()
        {
            // The previous directory is restored before the delete, because the folder being
            // deleted is still the current directory until then.
            Directory.SetCurrentDirectory(poprzedni);
            Directory.Delete(Sciezka, true);
        }
    }
}
