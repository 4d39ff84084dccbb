/*
 * Looks up an entry in an XML file under slowniki by its regon attribute and copies the entry's
 * attributes into public string fields. The constructor loads the file, selects every kartotekaone
 * element whose regon matches, and walks each element's attributes, copying the ones it recognises
 * by name. czyRegonWKartotece runs the same query and reports whether any element matched. Both
 * methods build the XPath comparison with XPathLiteral, so quote characters inside regon are
 * matched rather than breaking the expression.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;



namespace Ubytki
{
    class cKartoteka
    {

        /// <summary>
        /// The constructor assigns these fields from the matching element's attributes. A field
        /// whose attribute is absent, or that has no match at all, stays null.
        /// </summary>
        public String regon;
        public String ad1;
        public String ad2;
        public String e_mail;
        public String e_mail_ozs;
        public String e_mail_spr;
        public String fx;
        public String nk;
        public String nsk;
        public String tl;
        public String tl_kier;
        public String wo_t;
        public String pow_t;

        public cKartoteka(String nazwaKartoteki, String regon)
        {
            // A relative path, resolved against the process's current working directory.
            String nazwaPliku = "slowniki/" + nazwaKartoteki + ".xml";

            // Loading sits outside the try, so a missing file or malformed XML throws from the
            // constructor.
            XPathDocument doc = new XPathDocument(nazwaPliku);
            XPathNavigator nav = doc.CreateNavigator();

            XPathExpression expr;

            expr = nav.Compile("/kartoteka/kartotekaone" +
                "[@regon=" + XPathLiteral(regon) + "]");
            XPathNodeIterator iterator = nav.Select(expr);
            try
            {
                // When several elements match, each later one overwrites the fields for the
                // attributes it carries.
                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();

                    // Every match carries the regon attribute, so there is a first one to read.
                    nav2.MoveToFirstAttribute();

                    do
                    {
                        // Names are compared exactly and case-sensitively. Any other attribute,
                        // including regon itself, is skipped.
                        if (nav2.Name == "ad1")
                        {
                            ad1 = nav2.Value;
                        }
                        else if (nav2.Name == "ad2")
                        {
                            ad2 = nav2.Value;
                        }
                        else if (nav2.Name == "e_mail")
                        {
                            e_mail = nav2.Value;
                        }
                        else if (nav2.Name == "e_mail_ozs")
                        {
                            e_mail_ozs = nav2.Value;
                        }
                        else if (nav2.Name == "e_mail_spr")
                        {
                            e_mail_spr = nav2.Value;
                        }
                        else if (nav2.Name == "fx")
                        {
                            fx = nav2.Value;
                        }
                        else if (nav2.Name == "nk")
                        {
                            nk = nav2.Value;
                        }
                        else if (nav2.Name == "nsk")
                        {
                            nsk = nav2.Value;
                        }
                        else if (nav2.Name == "tl")
                        {
                            tl = nav2.Value;
                        }
                        else if (nav2.Name == "tl_kier")
                        {
                            tl_kier = nav2.Value;
                        }
                        else if (nav2.Name == "wo_t")
                        {
                            wo_t = nav2.Value;
                        }
                        else if (nav2.Name == "pow_t")
                        {
                            pow_t = nav2.Value;
                        }
                    } while (nav2.MoveToNextAttribute());
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns true when at least one kartotekaone element carries this regon; loading the file
        /// can still throw.
        /// </summary>
        public static Boolean czyRegonWKartotece(String nazwaKartoteki, String regon)
        {
            Boolean regonExist = false;

            String nazwaPliku = "slowniki/" + nazwaKartoteki + ".xml";

            XPathDocument doc = new XPathDocument(nazwaPliku);
            XPathNavigator nav = doc.CreateNavigator();

            XPathExpression expr;

            expr = nav.Compile("/kartoteka/kartotekaone" +
                "[@regon=" + XPathLiteral(regon) + "]");
            XPathNodeIterator iterator = nav.Select(expr);
            try
            {
                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();

                    nav2.MoveToFirstAttribute();

                    regonExist = true;
                }
            }
            catch (Exception)
            {

            }

            return regonExist;
        }

        /// <summary>
        /// Turns a string into an XPath string literal. A null becomes '', which compares as an
        /// empty value. Text without ' is wrapped in single quotes. Text with ' but no " is wrapped
        /// in double quotes.
        /// </summary>
        private static String XPathLiteral(String wartosc)
        {
            if (wartosc == null)
            {
                return "''";
            }
            if (!wartosc.Contains("'"))
            {
                return "'" + wartosc + "'";
            }
            if (!wartosc.Contains("\""))
            {
                return "\"" + wartosc + "\"";
            }
            // Text with both quote kinds is split at each ' and rebuilt with concat. For example,
            // a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + wartosc.Replace("'", "',\"'\",'") + "')";
        }
    }
}
