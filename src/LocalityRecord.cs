/*
 * Reads locality rows from an XML dictionary file under "slowniki/" and either lists the
 * localities of one commune or reports whether one locality exists. Each method loads the file
 * again, builds an XPath filter in which every code is quoted by TerytUnit.XPathLiteral, and walks
 * the matching row elements. The list method copies known child elements into new LocalityRecord
 * objects and sorts them by sympod. Loading the file and compiling the query happen outside the
 * try blocks, so file or query errors reach the caller, while errors during iteration are
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace Ubytki
{
    /// <summary>
    /// One locality row; the reader below fills only the fields tied to child element names, so
    /// VoivodeshipCode, pow and CommuneCode stay null.
    /// </summary>
    public class LocalityRecord
    {
        public string VoivodeshipCode;
        public string pow;
        public string CommuneCode;
        public string CommuneKindCode;
        public string LocalitySymbol;
        public string LocalityName;
        public string LocalityKindCode;
        public string LocalityKindName;
        public string StatusName;
        public string sympod;
        public string DescriptiveName;

        /// <summary>
        /// Returns the rows whose WOJ, POW, GMI and RODZ_GMI equal the given codes and whose RM is
        /// not '99'; an empty list means no row matched.
        /// </summary>
        public static List<LocalityRecord> ListaWMZXMLPobranegoZEteryt(string nazwaSlownikaWM, string symWoj, string symPow, string symGmi, string rodz)
        {
            List<LocalityRecord> lista = new List<LocalityRecord>();
            string sciezkaSlownikaWM = "slowniki/" + nazwaSlownikaWM + ".xml";

            XPathDocument doc = new XPathDocument(sciezkaSlownikaWM);
            // Create a navigator to query with XPath.
            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression expr;
            // Quoting through XPathLiteral keeps a code that contains an apostrophe from breaking
            // the expression, e.g. symWoj "02" becomes WOJ='02'.
            expr = nav.Compile("descendant::row[WOJ=" + TerytUnit.XPathLiteral(symWoj) + " and POW=" + TerytUnit.XPathLiteral(symPow) + " and GMI=" + TerytUnit.XPathLiteral(symGmi) + " and RODZ_GMI=" + TerytUnit.XPathLiteral(rodz) + " and RM!='99']");
            XPathNodeIterator iterator = nav.Select(expr);

            try
            {
                while (iterator.MoveNext())
                {
                    // Cloning lets the copy move through the children without moving the
                    // iterator's current node.
                    XPathNavigator nav2 = iterator.Current.Clone();
                    nav2.MoveToFirstChild();
                    LocalityRecord elem = new LocalityRecord();
                    // The first child is tested before the loop because MoveToNext advances before
                    // its body runs; names are matched case-sensitively, unknown ones are ignored,
                    // and a repeated element overwrites the earlier value.
                    if (nav2.Name == "SYM") elem.LocalitySymbol = nav2.Value;
                    else if (nav2.Name == "NAZWA") elem.LocalityName = nav2.Value;
                    else if (nav2.Name == "RM") elem.LocalityKindCode = nav2.Value;
                    else if (nav2.Name == "nazwa_rm") elem.LocalityKindName = nav2.Value;
                    else if (nav2.Name == "nmst") elem.StatusName = nav2.Value;
                    else if (nav2.Name == "SYMPOD") elem.sympod = nav2.Value;
                    else if (nav2.Name == "nmsk") elem.DescriptiveName = nav2.Value;
                    while (nav2.MoveToNext())
                    {
                        if (nav2.Name == "SYM") elem.LocalitySymbol = nav2.Value;
                        else if (nav2.Name == "NAZWA") elem.LocalityName = nav2.Value;
                        else if (nav2.Name == "RM") elem.LocalityKindCode = nav2.Value;
                        else if (nav2.Name == "nazwa_rm") elem.LocalityKindName = nav2.Value;
                        else if (nav2.Name == "nmst") elem.StatusName = nav2.Value;
                        else if (nav2.Name == "SYMPOD") elem.sympod = nav2.Value;
                        else if (nav2.Name == "nmsk") elem.DescriptiveName = nav2.Value;
                    }
                    lista.Add(elem);
                }
                // Uses the default string comparer, under which null sympod values sort first; if
                // iteration throws, this sort is skipped and the rows read so far are returned
                // unsorted.
                lista = lista.OrderBy(p => p.sympod).ToList();
            }
            catch (Exception)
            {

            }
            return lista;
        }

        /// <summary>
        /// True when at least one row matches the commune codes and locality symbol SYM, with rows
        /// whose RM is '99' excluded.
        /// </summary>
        public static bool SprawdzDanaMiejscowosc(string nazwaSlownikaWM, string symWoj, string symPow, string symGmi, string symRodz, string rm, string symMiej)
        {
            bool zwrot = false;
            string sciezkaSlownikaWM = "slowniki/" + nazwaSlownikaWM + ".xml";

            XPathDocument doc = new XPathDocument(sciezkaSlownikaWM);

            XPathNavigator nav;
            XPathExpression expr;
            nav = doc.CreateNavigator();
            expr = nav.Compile("descendant::row[WOJ=" + TerytUnit.XPathLiteral(symWoj) + " and POW=" + TerytUnit.XPathLiteral(symPow) + " and GMI=" + TerytUnit.XPathLiteral(symGmi) + " and RODZ_GMI=" + TerytUnit.XPathLiteral(symRodz) + " and RM!='99' and SYM=" + TerytUnit.XPathLiteral(symMiej) + "]");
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

        /// <summary>
        /// Same check without the RM exclusion, so a row with RM '99' also counts as found.
        /// </summary>
        public static bool SprawdzDanaMiejscowosc(string nazwaSlownikaWM, string symWoj, string symPow, string symGmi, string symRodz, string symMiej)
        {
            bool zwrot = false;
            string sciezkaSlownikaWM = "slowniki/" + nazwaSlownikaWM + ".xml";

            XPathDocument doc = new XPathDocument(sciezkaSlownikaWM);

            XPathNavigator nav;
            XPathExpression expr;
            nav = doc.CreateNavigator();
            expr = nav.Compile("descendant::row[WOJ=" + TerytUnit.XPathLiteral(symWoj) + " and POW=" + TerytUnit.XPathLiteral(symPow) + " and GMI=" + TerytUnit.XPathLiteral(symGmi) + " and RODZ_GMI=" + TerytUnit.XPathLiteral(symRodz) + " and SYM=" + TerytUnit.XPathLiteral(symMiej) + "]");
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
