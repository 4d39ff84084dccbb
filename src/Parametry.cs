/*
 * Holds the settings for the reporting unit and period as process-wide static strings, loaded from
 * and saved to one encoded file of name=value lines. Forms build dictionary names from these
 * values, so the settings must be loaded before any such form is opened.
 */
using System.IO;

namespace Ubytki
{
    /// <summary>
    /// Settings of the reporting unit and period, kept encrypted in param/.ubytki.parametry as
    /// lines "name=value". The three slo… values are the dates of the TERYT dictionaries as
    /// yyyy-MM-dd.
    /// </summary>
    static class Parametry
    {
        public static string regon = "";
        public static string nazwa = "";
        public static string rok = "";
        public static string kwartal = "";
        public static string woj = "";
        public static string pow = "";
        public static string sloJednTer = "";
        public static string sloMiej = "";
        public static string sloUlic = "";

        static readonly string sciezkaPliku = "param/" + SzyfrowaniePliku.FPlikKlucz;

        public static void OdczytParametrowZPliku()
        {
            // Every value is reset first, so a missing file or a missing key leaves that value
            // empty instead of keeping an earlier one.
            regon = nazwa = rok = kwartal = woj = pow = sloJednTer = sloMiej = sloUlic = "";
            if (!File.Exists(sciezkaPliku))
            {
                return;
            }
            foreach (string linia in SzyfrowaniePliku.Decode(File.ReadAllText(sciezkaPliku)).Split('\n'))
            {
                // Splitting at the first '=' keeps any later '=' as part of the value; lines
                // without '=' and unknown names are ignored.
                int i = linia.IndexOf('=');
                if (i < 0) continue;
                // TrimEnd removes the '\r' left by CRLF line endings, because the text is split on
                // '\n' only.
                string wartosc = linia.Substring(i + 1).TrimEnd('\r');
                switch (linia.Substring(0, i))
                {
                    case "regon": regon = wartosc; break;
                    case "nazwa": nazwa = wartosc; break;
                    case "rok": rok = wartosc; break;
                    case "kwartal": kwartal = wartosc; break;
                    case "woj": woj = wartosc; break;
                    case "pow": pow = wartosc; break;
                    case "sloJednTer": sloJednTer = wartosc; break;
                    case "sloMiej": sloMiej = wartosc; break;
                    case "sloUlic": sloUlic = wartosc; break;
                }
            }
        }

        public static void ZapisParametrowDoPliku()
        {
            string tekst = "regon=" + regon + "\nnazwa=" + nazwa + "\nrok=" + rok + "\nkwartal=" + kwartal +
                "\nwoj=" + woj + "\npow=" + pow + "\nsloJednTer=" + sloJednTer + "\nsloMiej=" + sloMiej + "\nsloUlic=" + sloUlic;
            // The folder is created first because File.WriteAllText does not create directories.
            Directory.CreateDirectory("param");
            File.WriteAllText(sciezkaPliku, SzyfrowaniePliku.Encode(tekst));
        }

        /// <summary>
        /// Dictionary file name from its date, built as Kontrola does: "tr" and "2024-01-15" give
        /// "tr150124".
        /// </summary>
        public static string nazwaSlownika(string przedrostek, string data)
        {
            // Needs a date of at least ten characters in yyyy-MM-dd form; an empty value throws
            // ArgumentOutOfRangeException.
            return przedrostek + data.Substring(8, 2) + data.Substring(5, 2) + data.Substring(2, 2);
        }
    }
}
