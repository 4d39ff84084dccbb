/*
 * Loads pairs of a locality-kind code (RM) and its name (NAZWA_RM) from every row of an XML
 * dictionary file under "slowniki/", then looks names up by code. The constructor reads the whole
 * file once into the list, and znajdzNazwe queries that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace Ubytki
{
    public class WMRodz
    {
        private string rm;
        private string nazwa_rm;

        public string RM { get => rm; set => rm = value; }
        public string NazwaRM { get => nazwa_rm; set => nazwa_rm = value; }
    }

    /// <summary>
    /// Filled entirely in the constructor; if iteration throws, the list keeps the entries read so
    /// far.
    /// </summary>
    public class WMRODZCollection
    {
        private List<WMRodz> listaA;
        public List<WMRodz> lista { get => listaA; set => listaA = value; }

        public WMRODZCollection(string nazwaSlownika)
        {
            lista = new List<WMRodz>();

            string sciezkaSlownikaWM = "slowniki/" + nazwaSlownika + ".xml";

            XPathDocument doc = new XPathDocument(sciezkaSlownikaWM);
            // Create a navigator to query with XPath.
            XPathNavigator nav = doc.CreateNavigator();
            XPathExpression expr;
            expr = nav.Compile("descendant::row");
            XPathNodeIterator iterator = nav.Select(expr);

            try
            {
                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    nav2.MoveToFirstChild();
                    WMRodz elem = new WMRodz();

                    // Element names are matched case-sensitively, so only upper-case RM and
                    // NAZWA_RM are read; rows lacking one keep null there.
                    if (nav2.Name == "RM") elem.RM = nav2.Value;
                    else if (nav2.Name == "NAZWA_RM") elem.NazwaRM = nav2.Value;


                    while (nav2.MoveToNext())
                    {
                        if (nav2.Name == "RM") elem.RM = nav2.Value;
                        else if (nav2.Name == "NAZWA_RM") elem.NazwaRM = nav2.Value;

                    }
                    lista.Add(elem);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Single throws InvalidOperationException when no entry or more than one entry has the
        /// given code.
        /// </summary>
        public string znajdzNazwe(string rm)
        {
            return (from WMRodz p in lista where (p.RM == rm) select p.NazwaRM).Single();
        }
    }

}
