/*
 * Reads territorial-unit rows from an XML dictionary file under "slowniki/" to look up voivodeship
 * and county names, list the communes of one county and check whether a unit exists. XPathLiteral
 * is the shared helper, also used by LocalityRecord, that turns any code into a valid XPath string
 * literal. The name lookups and the commune list wrap all their work in try blocks and return ""
 * or an empty list on any error. The existence check loads the file outside its try block, so file
 * errors reach the caller. Comparer gives equality over the identifying fields for hashed
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Collections;

namespace Ubytki
{
    public class TerytUnit
    {
        public string VoivodeshipCode;
        public string pow;
        public string CommuneCode;
        public string CommuneKind;
        public string UnitName;
        public string nazdod;

        /// <summary>
        /// Two units are equal when all fields except nazdod match with ordinal string comparison.
        /// </summary>
        public class Comparer : IEqualityComparer<TerytUnit>
        {
            public bool Equals(TerytUnit x, TerytUnit y)
            {
                return (x.VoivodeshipCode == y.VoivodeshipCode && x.pow == y.pow && x.CommuneCode == y.CommuneCode && x.CommuneKind == y.CommuneKind && x.UnitName == y.UnitName);
            }

            public int GetHashCode(TerytUnit obj)
            {
                // unchecked lets the multiply-and-add wrap on overflow instead of throwing in a
                // checked build; null fields hash like "", which keeps equal objects on equal
                // hashes.
                unchecked
                {
                    int hash = 17;
                    hash = hash * 23 + (obj.VoivodeshipCode ?? "").GetHashCode();
                    hash = hash * 23 + (obj.pow ?? "").GetHashCode();
                    hash = hash * 23 + (obj.CommuneCode ?? "").GetHashCode();
                    hash = hash * 23 + (obj.CommuneKind ?? "").GetHashCode();
                    hash = hash * 23 + (obj.UnitName ?? "").GetHashCode();
                    return hash;
                }
            }
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the delimiter is chosen to avoid
        /// the quotes in the value; null becomes the empty literal.
        /// </summary>
        internal static string XPathLiteral(string wartosc)
        {
            if (wartosc == null) return "''";
            if (!wartosc.Contains("'")) return "'" + wartosc + "'";
            if (!wartosc.Contains("\"")) return "\"" + wartosc + "\"";
            // Value has both quote kinds: each apostrophe is split out as a double-quoted piece,
            // e.g. a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + wartosc.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Returns NAZWA of the last row with the given WOJ and NAZWA_DOD 'województwo', or "" when
        /// none matches or anything fails.
        /// </summary>
        public static string nazwaWoj(string nazwaSlownikaTR, string symWoj)
        {
            string sciezkaSlownikaTR = "slowniki/" + nazwaSlownikaTR + ".xml";
            string nazwa = "";
            try
            {
                XPathDocument doc = new XPathDocument(sciezkaSlownikaTR);
                // Create a navigator to query with XPath.
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression expr;
                expr = nav.Compile("descendant::row[WOJ=" + XPathLiteral(symWoj) + " and NAZWA_DOD='województwo']");
                XPathNodeIterator iterator = nav.Select(expr);

                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    nav2.MoveToFirstChild();
                    // The first child is tested separately because MoveToNext advances before its
                    // loop body runs.
                    if (nav2.Name == "NAZWA")
                    {
                        nazwa = nav2.Value;
                    }
                    while (nav2.MoveToNext())
                    {
                        if (nav2.Name == "NAZWA")
                        {
                            nazwa = nav2.Value;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return nazwa;
        }

        /// <summary>
        /// Returns NAZWA of the last row with the given WOJ and POW and an empty GMI element, or ""
        /// on no match or error.
        /// </summary>
        public static string nazwaPow(string nazwaSlownikaTR, string symWoj, string symPow)
        {
            string sciezkaSlownikaTR = "slowniki/" + nazwaSlownikaTR + ".xml";
            string nazwa = "";
            try
            {
                XPathDocument doc = new XPathDocument(sciezkaSlownikaTR);
                // Create a navigator to query with XPath.
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression expr;
                // GMI='' needs a GMI child whose text is empty; a row with no GMI element does not
                // match, because comparing an empty node-set gives false.
                expr = nav.Compile("descendant::row[WOJ=" + XPathLiteral(symWoj) + " and POW=" + XPathLiteral(symPow) + " and GMI='']");
                XPathNodeIterator iterator = nav.Select(expr);

                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    nav2.MoveToFirstChild();
                    if (nav2.Name == "NAZWA")
                    {
                        nazwa = nav2.Value;
                    }
                    while (nav2.MoveToNext())
                    {
                        if (nav2.Name == "NAZWA")
                        {
                            nazwa = nav2.Value;
                        }
                    }
                }

            }
            catch (Exception)
            {

            }
            return nazwa;
        }

        /// <summary>
        /// Lists rows of one county whose RODZ is one of 1, 2, 4, 5, 8 or 9; on an error the units
        /// read so far are returned.
        /// </summary>
        public static List<TerytUnit> listaGminZXMLPobranegoZEteryt(string nazwaSlownikaTR, string symWoj, string symPow)
        {
            string sciezkaSlownikaTR = "slowniki/" + nazwaSlownikaTR + ".xml";
            List<TerytUnit> listaTR = new List<TerytUnit>();
            try
            {
                XPathDocument doc = new XPathDocument(sciezkaSlownikaTR);
                // Create a navigator to query with XPath.
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression expr;
                expr = nav.Compile("descendant::row[WOJ=" + XPathLiteral(symWoj) + " and POW=" + XPathLiteral(symPow) + " and (RODZ='1' or RODZ='2' or RODZ='4' or RODZ='5' or RODZ='8' or RODZ='9')]");
                XPathNodeIterator iterator = nav.Select(expr);

                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    nav2.MoveToFirstChild();
                    TerytUnit jednostka = new TerytUnit();
                    // Voivodeship and county codes come from the arguments rather than from the
                    // row, and nazdod is never set.
                    jednostka.VoivodeshipCode = symWoj;
                    jednostka.pow = symPow;
                    if (nav2.Name == "NAZWA")
                    {
                        jednostka.UnitName = nav2.Value;
                    }
                    else if (nav2.Name == "GMI")
                    {
                        jednostka.CommuneCode = nav2.Value;
                    }
                    else if (nav2.Name == "RODZ")
                    {
                        jednostka.CommuneKind = nav2.Value;
                    }
                    while (nav2.MoveToNext())
                    {
                        jednostka.VoivodeshipCode = symWoj;
                        jednostka.pow = symPow;
                        if (nav2.Name == "NAZWA")
                        {
                            jednostka.UnitName = nav2.Value;
                        }
                        else if (nav2.Name == "GMI")
                        {
                            jednostka.CommuneCode = nav2.Value;
                        }
                        else if (nav2.Name == "RODZ")
                        {
                            jednostka.CommuneKind = nav2.Value;
                        }
                    }
                    listaTR.Add(jednostka);
                }
            }
            catch (Exception)
            {

            }
            return listaTR;
        }

        /// <summary>
        /// True when at least one row matches all four codes; a missing or unreadable file throws
        /// because loading precedes the try.
        /// </summary>
        public static bool SprawdzDanaJednostkeTerytorialna(string nazwaSlownikaTR, string symWoj, string symPow, string symGmi, string symRodz)
        {
            bool zwrot = false;
            string sciezkaSlownikaTR = "slowniki/" + nazwaSlownikaTR + ".xml";

            XPathDocument doc = new XPathDocument(sciezkaSlownikaTR);

            XPathNavigator nav;
            XPathExpression expr;
            nav = doc.CreateNavigator();
            expr = nav.Compile("descendant::row[WOJ=" + XPathLiteral(symWoj) + " and POW=" + XPathLiteral(symPow) + " and GMI=" + XPathLiteral(symGmi) + " and RODZ=" + XPathLiteral(symRodz) + "]");
            XPathNodeIterator iterator = nav.Select(expr);

            try
            {
                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    nav2.MoveToFirstChild();
                    zwrot = true;
                }
            }
            catch (Exception)
            {

            }
            return zwrot;

        }

    }
}
