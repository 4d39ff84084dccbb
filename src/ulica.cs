/*
 * Reads street records from an XML dictionary file under the slowniki folder and either lists the
 * streets of one locality or checks whether a street code exists. Each public method loads and
 * parses the file again through WczytajDokument. It then builds an XPath filter over row elements,
 * whose child elements are compared with the given codes after each code is quoted by Literal.
 * ListaUlic copies the matching rows into ulica objects through UstawPole, while the two check
 * methods only report whether any row matched. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace Ubytki
{
    public class ulica
    {
        public string cecha;
        public string nazwa_1;
        public string sym_u;
        public string nazwa_2;        

        /// <summary>
        /// Returns the streets whose row matches all five codes, or an empty list if none do; the
        /// result is ordered by nazwa_1.
        /// </summary>
        public static List<ulica> ListaUlic(string nazwaSlownikaU, string symWoj, string symPow, string symGmi, string symRodz, string symMiej) 
        {
            List<ulica> ulicaLista = new List<ulica>();
            
            // The name is used without its extension, so a name of abc opens slowniki/abc.xml.
            string url = @"slowniki/" + nazwaSlownikaU + ".xml";

            XPathDocument doc = WczytajDokument(url);

            XPathNavigator nav = doc.CreateNavigator();

            // Each test compares the element's text as a string, so codes must match exactly,
            // including leading zeros: 02 does not match 2.
            XPathExpression expr = nav.Compile("descendant::row[WOJ=" + Literal(symWoj) + " and POW=" + Literal(symPow) + " and GMI=" + Literal(symGmi) + " and RODZ_GMI=" + Literal(symRodz) + " and SYM=" + Literal(symMiej) + "]");
            XPathNodeIterator iterator = nav.Select(expr);

            while (iterator.MoveNext())
            {
                XPathNavigator nav2 = iterator.Current.Clone();
                // Walks every child element of the row, and UstawPole keeps only the four columns
                // it knows. A missing column leaves its field null.
                nav2.MoveToFirstChild();

                ulica nowaUlica = new ulica();

                UstawPole(nav2.Name, nav2.Value, nowaUlica);

                while (nav2.MoveToNext())
                {
                    UstawPole(nav2.Name, nav2.Value, nowaUlica);
                }

                ulicaLista.Add(nowaUlica);
            }

            // OrderBy is stable, so streets with equal nazwa_1 keep their order from the file.
            return ulicaLista.OrderBy(p => p.nazwa_1).ToList();
        }

        /// <summary>
        /// Names are compared case-sensitively, and any other element is ignored. If an element
        /// repeats, the later value overwrites the earlier one.
        /// </summary>
        private static void UstawPole(string nazwa, string value, ulica nowaUlica)
        {
            if (nazwa == "SYM_UL")
            {
                nowaUlica.sym_u = value;
            }
            else if (nazwa == "CECHA")
            {
                nowaUlica.cecha = value;
            }
            else if (nazwa == "NAZWA_1")
            {
                nowaUlica.nazwa_1 = value;
            }
            else if (nazwa == "NAZWA_2")
            {
                nowaUlica.nazwa_2 = value;
            }
        }

        /// <summary>
        /// True if any row in the given gmina has this street code, whatever its locality; moving
        /// the clone does not affect the result.
        /// </summary>
        public static bool SprawdzDanaUlice(string nazwaSlownikaU, string symWoj, string symPow, string symGmi, string symRodz, string symU)
        {
            bool wynik = false;

            string url = @"slowniki/" + nazwaSlownikaU + ".xml";

            XPathDocument doc = WczytajDokument(url);

            XPathNavigator nav = doc.CreateNavigator();

            XPathExpression expr = nav.Compile("descendant::row[WOJ=" + Literal(symWoj) + " and POW=" + Literal(symPow) + " and GMI=" + Literal(symGmi) + " and RODZ_GMI=" + Literal(symRodz) + " and SYM_UL=" + Literal(symU) + "]");
            XPathNodeIterator iterator = nav.Select(expr);

            while (iterator.MoveNext())
            {
                XPathNavigator nav2 = iterator.Current.Clone();
                nav2.MoveToFirstChild();

                wynik = true;
            }

            return wynik;
        }

        /// <summary>
        /// Like SprawdzDanaUlice, but SYM must also equal symM, so the street must lie in that
        /// locality.
        /// </summary>
        public static bool SprawdzDanaUliceWMiej(string nazwaSlownikaU, string symWoj, string symPow, string symGmi, string symRodz, string symU, string symM)
        {
            bool wynik = false;

            string url = @"slowniki/" + nazwaSlownikaU + ".xml";

            XPathDocument doc = WczytajDokument(url);

            XPathNavigator nav = doc.CreateNavigator();

            XPathExpression expr = nav.Compile("descendant::row[WOJ=" + Literal(symWoj) + " and POW=" + Literal(symPow) + " and GMI=" + Literal(symGmi) + " and RODZ_GMI=" + Literal(symRodz) + " and SYM=" + Literal(symM) + " and SYM_UL=" + Literal(symU) + "]");
            XPathNodeIterator iterator = nav.Select(expr);

            while (iterator.MoveNext())
            {
                XPathNavigator nav2 = iterator.Current.Clone();
                nav2.MoveToFirstChild();

                wynik = true;
            }

            return wynik;
        }

        /// <summary>
        /// DTDs are skipped and no resolver is set, so no external entities are fetched.
        /// XPathDocument loads the whole tree before the reader is disposed.
        /// </summary>
        private static XPathDocument WczytajDokument(string url)
        {
            XmlReaderSettings ustawienia = new XmlReaderSettings();
            ustawienia.DtdProcessing = DtdProcessing.Ignore;
            ustawienia.XmlResolver = null;

            using (XmlReader reader = XmlReader.Create(url, ustawienia))
            {
                return new XPathDocument(reader);
            }
        }

        /// <summary>
        /// XPath 1.0 literals cannot escape quotes, so the value is wrapped in single quotes, or
        /// else in double quotes, or else split into concat pieces. For a'b"c the result is
        /// concat('a',"'",'b"c'). A null value becomes '', which matches only elements with empty
        /// text.
        /// </summary>
        private static string Literal(string wartosc)
        {
            if (wartosc == null)
            {
                wartosc = string.Empty;
            }

            if (!wartosc.Contains("'"))
            {
                return "'" + wartosc + "'";
            }

            if (!wartosc.Contains("\""))
            {
                return "\"" + wartosc + "\"";
            }

            return "concat('" + wartosc.Replace("'", "',\"'\",'") + "')";
        }
    }
}
