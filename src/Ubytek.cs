/*
 * Keeps loss reports as "sprawozdanie" elements under a "sprawozdania" root in two XML files on
 * disk, paths relative to the working directory, and maps each element to and from the public
 * fields of one record class. Instance methods append the record, with its list of parts as
 * "czesci/czesc" children, to the main file or to the attachment file. Static methods reread the
 * file on every call to look up by id, filter by regon, rok, kwartal and area codes, count, or
 * delete elements. No state is kept in memory between calls; the files themselves are the shared
 * state. Flags are written as "True"/"False" text, and the filters compare against exactly that
 * text, so writer and queries must agree on the format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Ubytki
{
    /// <summary>
    /// One report. Its public fields map to child elements of the same name, with two exceptions:
    /// naz_rm_mi is stored as "nazwa_rm_mi" and dolaczany as "czy_dolaczony". The part fields (lp,
    /// nazwa_zz, nr_miesz, nazwa_ozz, czyobzz, przyczyna) are set on a copy by ZCzescia and are not
    /// written by the save methods.
    /// </summary>
    public class Ubytek
    {
        /// <summary>
        /// Key for pobierzUbytek, pobierzCzyDolaczony and kasujFormularz. It is written as its
        /// decimal text and those lookups compare text, so id 7 is found by "7" but not by "07".
        /// </summary>
        public int id;
        /// <summary>
        /// Filter key in every list, count and delete query. It is compared as exact text, and its
        /// ToString call in the save methods needs it to be non-null.
        /// </summary>
        public string regon;
        /// <summary>
        /// Written as decimal text and compared as text by the filters, which take rok as a string.
        /// A file value "2023" matches "2023" only.
        /// </summary>
        public int rok;
        /// <summary>
        /// Stored as int.ToString text, so quarter 3 is "3". A filter argument of "03" matches
        /// nothing.
        /// </summary>
        public int kwartal;
        /// <summary>
        /// Area code used with pow as a filter in pobierzGminyZeSprawozdan,
        /// pobierzDaneOSprawozdaniach and the five-argument pobierzListeUbytkow.
        /// </summary>
        public string woj;
        public string nazwa_woj;
        public string pow;
        public string nazwa_pow;
        
        /// <summary>
        /// This field and the other strings down to przycalb_nazwa are written without ToString, so
        /// a null value gives an empty element. The readers turn that back into "", not null.
        /// </summary>
        public string data_kartoteka;
        public string data_obiekty;
        public string data_jedn;
        public string data_miej;
        public string data_ulic;
        public string e_mail_o;
        public string gmi;
        public string rodz;
        public string nazwa_gmi;
        public string id_miej;
        public string nazwa_miej;
        public string naz_rm_mi;        
        public string sym_u;
        public string cecha_u;
        public string nazwa_u;
        public string nr_domu;
        public string adres_dod;
        /// <summary>
        /// Passed to XElement as a bool, which is written in XML form as "true"/"false" in lower
        /// case. Boolean.Parse in the readers accepts either case.
        /// </summary>
        public bool czycaly;
        public string przycalb;
        public string przycalb_nazwa;

        public string nazwa;
        public int nrform;
        public int lp;
        public string nazwa_zz;
        public string nr_miesz;
        public string nazwa_ozz;
        public bool czyobzz;
        public string przyczyna;
        public string przyczyna_nazwa;

        /// <summary>
        /// Written as "czy_dolaczony" through bool.ToString, giving "True" or "False" with a
        /// capital letter. The XPath filters in kasujWszystkieFormularzeDolaczone, iloscUbytkow and
        /// the bool overload of pobierzListeUbytkow compare case-sensitively against exactly those
        /// spellings.
        /// </summary>
        public bool dolaczany;
        public int nozz_id;

        /// <summary>
        /// Kept as text. pobierzDaneOSprawozdaniach sorts by this string, so the order is
        /// chronological only when the text format sorts that way, for example year first.
        /// </summary>
        public string data_dodania;

        /// <summary>
        /// Must be non-null before DodajUbytek or DodajUbytekDoDolaczenia, because both enumerate it.
        /// Readers that find no matching report leave it null.
        /// </summary>
        public List<czescUbytku> czesciUbytku;

        /// <summary>
        /// A copy of this report that carries one of its parts in the part fields.
        /// </summary>
        public Ubytek ZCzescia(czescUbytku cu)
        {
            // MemberwiseClone is a shallow copy. The copy and the original share the same
            // czesciUbytku list and all reference fields, so adding a part through one is seen by
            // the other.
            Ubytek kopia = (Ubytek)MemberwiseClone();
            // Part numbers are held as text in czescUbytku but as int here. Int32.Parse throws
            // FormatException for text such as "1a" and ArgumentNullException for null.
            kopia.lp = Int32.Parse(cu.lp);
            kopia.nazwa_zz = cu.nazwa_zz;
            kopia.nr_miesz = cu.nr_miesz;
            kopia.nazwa_ozz = cu.nazwa_ozz;
            kopia.czyobzz = cu.czyobzz;
            kopia.przyczyna = cu.przyczyna;
            return kopia;
        }

        /// <summary>
        /// Returns the largest id among the stored reports, or 0 when there are none. Each
        /// "sprawozdanie" must have a numeric "id" child: a missing one makes SelectSingleNode
        /// return null and the .Value access throws, and non-numeric text makes Int32.Parse throw.
        /// </summary>
        public static int MaksymalneID()
        {
            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();


            // Absolute path, so only "sprawozdanie" elements directly under the root are counted,
            // not any nested deeper.
            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie");

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);

            List<int> lista_sprawozdan = new List<int>();

            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                lista_sprawozdan.Add(Int32.Parse(userNavigator.SelectSingleNode("id").Value));
            }
            // The extra 0 keeps the list non-empty, because Max throws InvalidOperationException
            // on an empty sequence. Ids 3, 7, 5 become 3, 7, 5, 0 and give 7; an empty file gives
            // 0. Negative stored ids never win over this 0.
            lista_sprawozdan.Add(0);
            lista_sprawozdan.Sort();
            int max = lista_sprawozdan.Max();
            return max;
        }

        /// <summary>
        /// Appends this report to the main file: it loads the whole document, adds a new
        /// "sprawozdanie" as the last child of the root, fills its scalar children in fixed order,
        /// then adds a "czesci" child with one "czesc" per part, and saves. regon, woj, nazwa_woj,
        /// pow, nazwa_pow and data_dodania must be non-null because ToString is called on them. The
        /// id is written as given; nothing here checks that it is unique.
        /// </summary>
        public void DodajUbytek()
        {
            XDocument doc;
            doc = XDocument.Load("ubytki/dane_ubytki.xml");

            // Add to document
            XElement sprawozdania = doc.XPathSelectElement("sprawozdania");

            var nowe_sprawozdanie = new XElement("sprawozdanie");
            nowe_sprawozdanie.Add(new XElement("id", id.ToString()));
            nowe_sprawozdanie.Add(new XElement("regon", regon.ToString()));
            nowe_sprawozdanie.Add(new XElement("rok", rok.ToString()));
            nowe_sprawozdanie.Add(new XElement("kwartal", kwartal.ToString()));
            nowe_sprawozdanie.Add(new XElement("woj", woj.ToString()));
            nowe_sprawozdanie.Add(new XElement("nazwa_woj", nazwa_woj.ToString()));
            nowe_sprawozdanie.Add(new XElement("pow", pow.ToString()));
            nowe_sprawozdanie.Add(new XElement("nazwa_pow", nazwa_pow.ToString()));
            // bool.ToString gives "True"/"False", the exact text the czy_dolaczony filters look
            // for. Writing this through XElement content instead would give lower case, and those
            // filters would stop matching.
            nowe_sprawozdanie.Add(new XElement("czy_dolaczony", dolaczany.ToString()));
            nowe_sprawozdanie.Add(new XElement("data_dodania", data_dodania.ToString()));
            nowe_sprawozdanie.Add(new XElement("data_kartoteka", data_kartoteka));
            nowe_sprawozdanie.Add(new XElement("data_obiekty", data_obiekty));
            nowe_sprawozdanie.Add(new XElement("data_jedn", data_jedn));
            nowe_sprawozdanie.Add(new XElement("data_miej", data_miej));
            nowe_sprawozdanie.Add(new XElement("data_ulic", data_ulic));
            nowe_sprawozdanie.Add(new XElement("e_mail_o", e_mail_o));
            nowe_sprawozdanie.Add(new XElement("gmi", gmi));
            nowe_sprawozdanie.Add(new XElement("rodz", rodz));
            nowe_sprawozdanie.Add(new XElement("nazwa_gmi", nazwa_gmi));
            nowe_sprawozdanie.Add(new XElement("id_miej", id_miej));
            nowe_sprawozdanie.Add(new XElement("nazwa_miej", nazwa_miej));
            nowe_sprawozdanie.Add(new XElement("nazwa_rm_mi", naz_rm_mi));
            nowe_sprawozdanie.Add(new XElement("sym_u", sym_u));
            nowe_sprawozdanie.Add(new XElement("cecha_u", cecha_u));
            nowe_sprawozdanie.Add(new XElement("nazwa_u", nazwa_u));
            nowe_sprawozdanie.Add(new XElement("nr_domu", nr_domu));
            nowe_sprawozdanie.Add(new XElement("adres_dod", adres_dod));
            nowe_sprawozdanie.Add(new XElement("czycaly", czycaly));
            nowe_sprawozdanie.Add(new XElement("przycalb", przycalb));
            nowe_sprawozdanie.Add(new XElement("przycalb_nazwa", przycalb_nazwa));           

            // Attaching the element before its parts are built is harmless, because the file is
            // written only by the Save at the end.
            sprawozdania.Add(nowe_sprawozdanie);

            var czesci = new XElement("czesci");

            // A null czesciUbytku throws here, after the element is already in the in-memory tree
            // but before Save, so the file stays unchanged. An empty list writes an empty "czesci"
            // element, which the readers turn into an empty list.
            foreach(czescUbytku cu in czesciUbytku)
            {
                // Part children are written in the order lp, nazwa_zz, nr_miesz, nozz_id,
                // nazwa_ozz, czyobzz, przyczyna. Every reader looks each one up by name and throws
                // if one is missing, so all seven must stay. czyobzz goes in as a bool, so it is
                // written as lower-case "true"/"false".
                var czesc = new XElement("czesc", new XElement("lp", cu.lp), new XElement("nazwa_zz", cu.nazwa_zz), new XElement("nr_miesz", cu.nr_miesz), new XElement("nozz_id",cu.nozz_id), new XElement("nazwa_ozz",cu.nazwa_ozz), new XElement("czyobzz",cu.czyobzz),new XElement("przyczyna",cu.przyczyna));
                czesci.Add(czesc);
            }



            nowe_sprawozdanie.Add(czesci);

            // The file is rewritten whole from the loaded tree, so any change made to it on disk
            // between the Load above and this Save is replaced.
            doc.Save("ubytki/dane_ubytki.xml");
        }

        /// <summary>
        /// Same element layout as DodajUbytek, written to the attachment file instead of the main
        /// one. Because the format is identical, the path-taking pobierzListeUbytkow and
        /// iloscUbytkow can read either file. kasujWszystkieFormularze empties this file but keeps
        /// the root that this method looks up.
        /// </summary>
        public void DodajUbytekDoDolaczenia()
        {
            XDocument doc;
            // The file must already exist with a "sprawozdania" root. Load throws if the file is
            // missing, and a different root name makes the Add below throw.
            doc = XDocument.Load("pliki generowane/doDolaczenia.xml");

            // Add to document
            XElement sprawozdania = doc.XPathSelectElement("sprawozdania");

            var nowe_sprawozdanie = new XElement("sprawozdanie");
            nowe_sprawozdanie.Add(new XElement("id", id.ToString()));
            nowe_sprawozdanie.Add(new XElement("regon", regon.ToString()));
            nowe_sprawozdanie.Add(new XElement("rok", rok.ToString()));
            nowe_sprawozdanie.Add(new XElement("kwartal", kwartal.ToString()));
            nowe_sprawozdanie.Add(new XElement("woj", woj.ToString()));
            nowe_sprawozdanie.Add(new XElement("nazwa_woj", nazwa_woj.ToString()));
            nowe_sprawozdanie.Add(new XElement("pow", pow.ToString()));
            nowe_sprawozdanie.Add(new XElement("nazwa_pow", nazwa_pow.ToString()));
            nowe_sprawozdanie.Add(new XElement("czy_dolaczony", dolaczany.ToString()));
            nowe_sprawozdanie.Add(new XElement("data_dodania", data_dodania.ToString()));
            nowe_sprawozdanie.Add(new XElement("data_kartoteka", data_kartoteka));
            nowe_sprawozdanie.Add(new XElement("data_obiekty", data_obiekty));
            nowe_sprawozdanie.Add(new XElement("data_jedn", data_jedn));
            nowe_sprawozdanie.Add(new XElement("data_miej", data_miej));
            nowe_sprawozdanie.Add(new XElement("data_ulic", data_ulic));
            nowe_sprawozdanie.Add(new XElement("e_mail_o", e_mail_o));
            nowe_sprawozdanie.Add(new XElement("gmi", gmi));
            nowe_sprawozdanie.Add(new XElement("rodz", rodz));
            nowe_sprawozdanie.Add(new XElement("nazwa_gmi", nazwa_gmi));
            nowe_sprawozdanie.Add(new XElement("id_miej", id_miej));
            nowe_sprawozdanie.Add(new XElement("nazwa_miej", nazwa_miej));
            nowe_sprawozdanie.Add(new XElement("nazwa_rm_mi", naz_rm_mi));
            nowe_sprawozdanie.Add(new XElement("sym_u", sym_u));
            nowe_sprawozdanie.Add(new XElement("cecha_u", cecha_u));
            nowe_sprawozdanie.Add(new XElement("nazwa_u", nazwa_u));
            nowe_sprawozdanie.Add(new XElement("nr_domu", nr_domu));
            nowe_sprawozdanie.Add(new XElement("adres_dod", adres_dod));
            nowe_sprawozdanie.Add(new XElement("czycaly", czycaly));
            nowe_sprawozdanie.Add(new XElement("przycalb", przycalb));
            nowe_sprawozdanie.Add(new XElement("przycalb_nazwa", przycalb_nazwa));

            sprawozdania.Add(nowe_sprawozdanie);

            var czesci = new XElement("czesci");

            foreach (czescUbytku cu in czesciUbytku)
            {
                var czesc = new XElement("czesc", new XElement("lp", cu.lp), new XElement("nazwa_zz", cu.nazwa_zz), new XElement("nr_miesz", cu.nr_miesz), new XElement("nozz_id", cu.nozz_id), new XElement("nazwa_ozz", cu.nazwa_ozz), new XElement("czyobzz", cu.czyobzz), new XElement("przyczyna", cu.przyczyna));
                czesci.Add(czesc);
            }



            nowe_sprawozdanie.Add(czesci);

            doc.Save("pliki generowane/doDolaczenia.xml");
        }

        /// <summary>
        /// Reads the czy_dolaczony flag of the report with the given id and returns false when no
        /// report matches. If several reports share the id, the last one in document order decides.
        /// A matching report with no czy_dolaczony child throws NullReferenceException.
        /// </summary>
        public static bool pobierzCzyDolaczony(string id)
        {
            bool czyDolaczony = false;

            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();


            // The id is placed inside a single-quoted XPath literal, so it must not contain an
            // apostrophe. Every other query built by string concatenation in this class carries
            // the same requirement.
            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[id='" + id + "']");

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);

            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                string czydolaczany = userNavigator.SelectSingleNode("czy_dolaczony").Value;
                // Only the three listed spellings count as false. Any other text, including "",
                // "no" or "0", counts as true. This is looser than Boolean.Parse in the readers,
                // which throws on such text.
                if(czydolaczany=="False" || czydolaczany=="false" || czydolaczany=="FALSE")
                {
                    czyDolaczony = false;
                }
                else
                {
                    czyDolaczony = true;
                }                
            }

            return czyDolaczony;
        }

        /// <summary>
        /// Deletes the first report with the given id from the main file. SelectSingleNode returns
        /// only the first match, so any duplicates with the same id stay. The file is saved even
        /// when nothing matched.
        /// </summary>
        public static void kasujFormularz(string id)
        {
           

            XmlDocument doc = new XmlDocument();
            doc.Load("ubytki/dane_ubytki.xml");
            XmlNode node = doc.SelectSingleNode("/sprawozdania/sprawozdanie[id='" + id + "']");
            if (node != null)
            {
                // The matched node is a direct child of the root, so removing it through
                // ParentNode takes it and its whole "czesci" subtree out of the root.
                node.ParentNode.RemoveChild(node);
            }
            doc.Save("ubytki/dane_ubytki.xml");
        }

        /// <summary>
        /// Empties the attachment file while keeping its root element. Later loads and
        /// DodajUbytekDoDolaczenia can still find "sprawozdania". RemoveAll also drops any attributes
        /// on the root.
        /// </summary>
        public static void kasujWszystkieFormularze()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("pliki generowane/doDolaczenia.xml");
            
            // The absolute path matches the root element only if it is named "sprawozdania". Any
            // other name removes nothing, but the file is still saved.
            XmlNodeList nodes = doc.SelectNodes("/sprawozdania");
            foreach(XmlNode node in nodes)
            {
                node.RemoveAll();
            }
            doc.Save("pliki generowane/doDolaczenia.xml");
        }

        /// <summary>
        /// Deletes from the main file every report for the given regon, rok and kwartal whose
        /// czy_dolaczony text is exactly "True". Reports marked "False" or written in any other
        /// case stay. The arguments are compared as text, so "3" and "03" select different reports.
        /// </summary>
        public static void kasujWszystkieFormularzeDolaczone(string regon,string rok,string kwartal)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("ubytki/dane_ubytki.xml");
            
            foreach (XmlNode node in doc.SelectNodes("/sprawozdania/sprawozdanie[regon='"+regon+"' and rok='"+rok+"' and kwartal='"+kwartal+"' and czy_dolaczony='True']"))
            {
                node.ParentNode.RemoveChild(node);
            }
         
            doc.Save("ubytki/dane_ubytki.xml");
        }


        /// <summary>
        /// Lists the distinct communes that appear in reports for one regon, rok, kwartal, woj and
        /// pow. One TerytUnit is built per matching report, duplicates are dropped with
        /// TerytUnit.Comparer, and the result is sorted. woj and pow on each result come from the
        /// arguments, not from the file.
        /// </summary>
        public static List<TerytUnit> pobierzGminyZeSprawozdan(string regon,string rok,string kwartal,string woj,string pow)
        {
            List<TerytUnit> gminy = new List<TerytUnit>();
            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();

            


            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='"+regon+"' and rok='"+rok+"' and kwartal='"+kwartal+"' and woj='"+woj+"' and pow='"+pow+"']");

            

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                // Unlike the other readers, this loop checks every lookup for null, so a report
                // missing gmi, rodz or nazwa_gmi still yields an entry with "" in that field
                // instead of throwing.
                XPathNavigator wezel = userNavigator.SelectSingleNode("gmi");
                string gmi = wezel == null ? string.Empty : wezel.Value;
                wezel = userNavigator.SelectSingleNode("rodz");
                string rodz = wezel == null ? string.Empty : wezel.Value;
                wezel = userNavigator.SelectSingleNode("nazwa_gmi");
                string nazwa = wezel == null ? string.Empty : wezel.Value;
                TerytUnit t = new TerytUnit();
                t.VoivodeshipCode = woj;
                t.pow = pow;
                t.CommuneCode = gmi;
                t.CommuneKind = rodz;
                t.UnitName = nazwa;
                gminy.Add(t);
            }

            // Distinct keeps the first item of each group it treats as equal, in file order.
            // Sorting by the joined text puts gmi "01", rodz "2" (key "012") before gmi "01", rodz
            // "3" (key "013"). Because codes of different lengths are joined directly, the key is
            // a plain string comparison of the two codes run together.
            List<TerytUnit> posortowane = gminy.Distinct(new TerytUnit.Comparer()).OrderBy(x => x.CommuneCode + x.CommuneKind).ToList();

            return posortowane;
        }

        /// <summary>
        /// Returns light records for the reports of one commune, given by regon, rok, kwartal, woj,
        /// pow, gmi and rodz. Only id, nazwa_miej, naz_rm_mi, id_miej and data_dodania are filled.
        /// Every other field keeps its default (null, 0 or false) and czesciUbytku stays null, so
        /// these records cannot be passed to DodajUbytek as they are.
        /// </summary>
        public static List<Ubytek> pobierzDaneOSprawozdaniach(string regon, string rok, string kwartal,string woj, string pow, string gmi, string rodz)
        {
            List<Ubytek> ubytki = new List<Ubytek>();

            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();




            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "' and woj='" + woj + "' and pow='" + pow + "' and gmi='"+ gmi +"' and rodz='" + rodz + "']");



            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            
            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                Ubytek uu = new Ubytek();

                // Each of these five child elements must be present. A missing one makes
                // SelectSingleNode return null, and the .Value access throws.
                uu.id = Int32.Parse(userNavigator.SelectSingleNode("id").Value);
                uu.nazwa_miej = userNavigator.SelectSingleNode("nazwa_miej").Value;
                uu.naz_rm_mi = userNavigator.SelectSingleNode("nazwa_rm_mi").Value;
                uu.id_miej = userNavigator.SelectSingleNode("id_miej").Value;
                uu.data_dodania = userNavigator.SelectSingleNode("data_dodania").Value;
                ubytki.Add(uu);
            }

            // OrderBy uses the default string comparer on data_dodania and is stable, so reports
            // with equal text keep their file order.
            List<Ubytek> posortowane = ubytki.OrderBy(x => x.data_dodania).ToList();

            return posortowane;
        }
        /// <summary>
        /// Loads one full report with its parts by id. If no report matches, it returns a fresh
        /// Ubytek whose id is 0 and whose strings are null, rather than null. If several match,
        /// each match overwrites the same object, so the last one in document order wins, and its
        /// part list replaces the earlier ones.
        /// </summary>
        public static Ubytek pobierzUbytek(string id)
        {
            Ubytek ubytek = new Ubytek();

        

            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();




            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[id='"+id+"']");



            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                // Every child read below must exist. A missing element throws
                // NullReferenceException, and Int32.Parse throws FormatException on non-numeric
                // rok, kwartal or id.
                ubytek.id = Int32.Parse(userNavigator.SelectSingleNode("id").Value);
                ubytek.regon = userNavigator.SelectSingleNode("regon").Value;
                ubytek.rok = Int32.Parse(userNavigator.SelectSingleNode("rok").Value);
                ubytek.kwartal= Int32.Parse(userNavigator.SelectSingleNode("kwartal").Value);
                ubytek.woj= userNavigator.SelectSingleNode("woj").Value;
                ubytek.nazwa_woj= userNavigator.SelectSingleNode("nazwa_woj").Value;
                ubytek.pow = userNavigator.SelectSingleNode("pow").Value;
                ubytek.nazwa_pow = userNavigator.SelectSingleNode("nazwa_pow").Value;
                // Boolean.Parse ignores case and surrounding whitespace, so both the "True"
                // written for czy_dolaczony and the "true" written for czycaly parse. Empty or
                // other text throws FormatException.
                ubytek.dolaczany = Boolean.Parse(userNavigator.SelectSingleNode("czy_dolaczony").Value);
                ubytek.data_dodania = userNavigator.SelectSingleNode("data_dodania").Value;
                ubytek.data_kartoteka = userNavigator.SelectSingleNode("data_kartoteka").Value;
                ubytek.data_obiekty = userNavigator.SelectSingleNode("data_obiekty").Value;
                ubytek.data_jedn = userNavigator.SelectSingleNode("data_jedn").Value;
                ubytek.data_miej = userNavigator.SelectSingleNode("data_miej").Value;
                ubytek.data_ulic = userNavigator.SelectSingleNode("data_ulic").Value;
                ubytek.e_mail_o = userNavigator.SelectSingleNode("e_mail_o").Value;
                ubytek.gmi = userNavigator.SelectSingleNode("gmi").Value;
                ubytek.rodz = userNavigator.SelectSingleNode("rodz").Value;
                ubytek.nazwa_gmi = userNavigator.SelectSingleNode("nazwa_gmi").Value;
                ubytek.id_miej = userNavigator.SelectSingleNode("id_miej").Value;
                ubytek.nazwa_miej = userNavigator.SelectSingleNode("nazwa_miej").Value;
                ubytek.naz_rm_mi = userNavigator.SelectSingleNode("nazwa_rm_mi").Value;
                ubytek.sym_u = userNavigator.SelectSingleNode("sym_u").Value;
                ubytek.cecha_u = userNavigator.SelectSingleNode("cecha_u").Value;
                ubytek.nazwa_u = userNavigator.SelectSingleNode("nazwa_u").Value;
                ubytek.nr_domu = userNavigator.SelectSingleNode("nr_domu").Value;
                ubytek.adres_dod = userNavigator.SelectSingleNode("adres_dod").Value;
                ubytek.czycaly = Boolean.Parse(userNavigator.SelectSingleNode("czycaly").Value);
                ubytek.przycalb = userNavigator.SelectSingleNode("przycalb").Value;
                ubytek.przycalb_nazwa = userNavigator.SelectSingleNode("przycalb_nazwa").Value;

                List<czescUbytku> listaCzesci = new List<czescUbytku>();

                // The path is relative to the current report, so only that report's own parts are
                // read, in document order. A report with no "czesci" element gets an empty list,
                // not null.
                foreach(XPathNavigator czesci in userNavigator.Select(@"czesci/czesc"))
                {
                    czescUbytku cu = new czescUbytku();
                    cu.lp = czesci.SelectSingleNode("lp").Value;
                    cu.nazwa_zz = czesci.SelectSingleNode("nazwa_zz").Value;
                    cu.nr_miesz = czesci.SelectSingleNode("nr_miesz").Value;
                    cu.nozz_id = czesci.SelectSingleNode("nozz_id").Value;
                    cu.nazwa_ozz = czesci.SelectSingleNode("nazwa_ozz").Value;
                    cu.czyobzz = Boolean.Parse(czesci.SelectSingleNode("czyobzz").Value);
                    cu.przyczyna = czesci.SelectSingleNode("przyczyna").Value;                    
                    listaCzesci.Add(cu);
                }

                ubytek.czesciUbytku = listaCzesci;
              
            }

          

            return ubytek;
        }

        /// <summary>
        /// Loads full reports with parts for one regon, rok, kwartal, woj and pow from the main
        /// file, in file order with no sorting. The per-element mapping is the same as in
        /// pobierzUbytek, so any change to the stored layout must be made in all the reader
        /// methods.
        /// </summary>
        public static List<Ubytek> pobierzListeUbytkow(string regon,string rok,string kwartal, string woj, string pow)
        {
            List<Ubytek> ubytki = new List<Ubytek>();

            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();




            // All five conditions must match as exact text. A report stored with woj "02" is not
            // found by the argument "2".
            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='"+kwartal+"' and woj='"+woj+"' and pow='"+pow+"']");

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                Ubytek ubytek = new Ubytek();
                ubytek.id = Int32.Parse(userNavigator.SelectSingleNode("id").Value);
                ubytek.regon = userNavigator.SelectSingleNode("regon").Value;
                ubytek.rok = Int32.Parse(userNavigator.SelectSingleNode("rok").Value);
                ubytek.kwartal = Int32.Parse(userNavigator.SelectSingleNode("kwartal").Value);
                ubytek.woj = userNavigator.SelectSingleNode("woj").Value;
                ubytek.nazwa_woj = userNavigator.SelectSingleNode("nazwa_woj").Value;
                ubytek.pow = userNavigator.SelectSingleNode("pow").Value;
                ubytek.nazwa_pow = userNavigator.SelectSingleNode("nazwa_pow").Value;
                ubytek.dolaczany = Boolean.Parse(userNavigator.SelectSingleNode("czy_dolaczony").Value);
                ubytek.data_dodania = userNavigator.SelectSingleNode("data_dodania").Value;
                ubytek.data_kartoteka = userNavigator.SelectSingleNode("data_kartoteka").Value;
                ubytek.data_obiekty = userNavigator.SelectSingleNode("data_obiekty").Value;
                ubytek.data_jedn = userNavigator.SelectSingleNode("data_jedn").Value;
                ubytek.data_miej = userNavigator.SelectSingleNode("data_miej").Value;
                ubytek.data_ulic = userNavigator.SelectSingleNode("data_ulic").Value;
                ubytek.e_mail_o = userNavigator.SelectSingleNode("e_mail_o").Value;
                ubytek.gmi = userNavigator.SelectSingleNode("gmi").Value;
                ubytek.rodz = userNavigator.SelectSingleNode("rodz").Value;
                ubytek.nazwa_gmi = userNavigator.SelectSingleNode("nazwa_gmi").Value;
                ubytek.id_miej = userNavigator.SelectSingleNode("id_miej").Value;
                ubytek.nazwa_miej = userNavigator.SelectSingleNode("nazwa_miej").Value;
                ubytek.naz_rm_mi = userNavigator.SelectSingleNode("nazwa_rm_mi").Value;
                ubytek.sym_u = userNavigator.SelectSingleNode("sym_u").Value;
                ubytek.cecha_u = userNavigator.SelectSingleNode("cecha_u").Value;
                ubytek.nazwa_u = userNavigator.SelectSingleNode("nazwa_u").Value;
                ubytek.nr_domu = userNavigator.SelectSingleNode("nr_domu").Value;
                ubytek.adres_dod = userNavigator.SelectSingleNode("adres_dod").Value;
                ubytek.czycaly = Boolean.Parse(userNavigator.SelectSingleNode("czycaly").Value);
                ubytek.przycalb = userNavigator.SelectSingleNode("przycalb").Value;
                ubytek.przycalb_nazwa = userNavigator.SelectSingleNode("przycalb_nazwa").Value;

                List<czescUbytku> listaCzesci = new List<czescUbytku>();
                foreach (XPathNavigator czesci in userNavigator.Select(@"czesci/czesc"))
                {
                    czescUbytku cu = new czescUbytku();
                    cu.lp = czesci.SelectSingleNode("lp").Value;
                    cu.nazwa_zz = czesci.SelectSingleNode("nazwa_zz").Value;
                    cu.nr_miesz = czesci.SelectSingleNode("nr_miesz").Value;
                    cu.nozz_id = czesci.SelectSingleNode("nozz_id").Value;
                    cu.nazwa_ozz = czesci.SelectSingleNode("nazwa_ozz").Value;
                    cu.czyobzz = Boolean.Parse(czesci.SelectSingleNode("czyobzz").Value);
                    cu.przyczyna = czesci.SelectSingleNode("przyczyna").Value;
                    listaCzesci.Add(cu);
                }

                ubytek.czesciUbytku = listaCzesci;

                ubytki.Add(ubytek);
            }

            return ubytki;


        }

        /// <summary>
        /// Same mapping as the overload above, but it filters only by regon, rok and kwartal, so it
        /// returns the reports from every area.
        /// </summary>
        public static List<Ubytek> pobierzListeUbytkow(string regon, string rok, string kwartal)
        {
            List<Ubytek> ubytki = new List<Ubytek>();

            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();




            // No czy_dolaczony condition, so both attached and unattached reports are returned, in
            // file order.
            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "']");

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                Ubytek ubytek = new Ubytek();
                ubytek.id = Int32.Parse(userNavigator.SelectSingleNode("id").Value);
                ubytek.regon = userNavigator.SelectSingleNode("regon").Value;
                ubytek.rok = Int32.Parse(userNavigator.SelectSingleNode("rok").Value);
                ubytek.kwartal = Int32.Parse(userNavigator.SelectSingleNode("kwartal").Value);
                ubytek.woj = userNavigator.SelectSingleNode("woj").Value;
                ubytek.nazwa_woj = userNavigator.SelectSingleNode("nazwa_woj").Value;
                ubytek.pow = userNavigator.SelectSingleNode("pow").Value;
                ubytek.nazwa_pow = userNavigator.SelectSingleNode("nazwa_pow").Value;
                ubytek.dolaczany = Boolean.Parse(userNavigator.SelectSingleNode("czy_dolaczony").Value);
                ubytek.data_dodania = userNavigator.SelectSingleNode("data_dodania").Value;
                ubytek.data_kartoteka = userNavigator.SelectSingleNode("data_kartoteka").Value;
                ubytek.data_obiekty = userNavigator.SelectSingleNode("data_obiekty").Value;
                ubytek.data_jedn = userNavigator.SelectSingleNode("data_jedn").Value;
                ubytek.data_miej = userNavigator.SelectSingleNode("data_miej").Value;
                ubytek.data_ulic = userNavigator.SelectSingleNode("data_ulic").Value;
                ubytek.e_mail_o = userNavigator.SelectSingleNode("e_mail_o").Value;
                ubytek.gmi = userNavigator.SelectSingleNode("gmi").Value;
                ubytek.rodz = userNavigator.SelectSingleNode("rodz").Value;
                ubytek.nazwa_gmi = userNavigator.SelectSingleNode("nazwa_gmi").Value;
                ubytek.id_miej = userNavigator.SelectSingleNode("id_miej").Value;
                ubytek.nazwa_miej = userNavigator.SelectSingleNode("nazwa_miej").Value;
                ubytek.naz_rm_mi = userNavigator.SelectSingleNode("nazwa_rm_mi").Value;
                ubytek.sym_u = userNavigator.SelectSingleNode("sym_u").Value;
                ubytek.cecha_u = userNavigator.SelectSingleNode("cecha_u").Value;
                ubytek.nazwa_u = userNavigator.SelectSingleNode("nazwa_u").Value;
                ubytek.nr_domu = userNavigator.SelectSingleNode("nr_domu").Value;
                ubytek.adres_dod = userNavigator.SelectSingleNode("adres_dod").Value;
                ubytek.czycaly = Boolean.Parse(userNavigator.SelectSingleNode("czycaly").Value);
                ubytek.przycalb = userNavigator.SelectSingleNode("przycalb").Value;
                ubytek.przycalb_nazwa = userNavigator.SelectSingleNode("przycalb_nazwa").Value;

                List<czescUbytku> listaCzesci = new List<czescUbytku>();
                foreach (XPathNavigator czesci in userNavigator.Select(@"czesci/czesc"))
                {
                    czescUbytku cu = new czescUbytku();
                    cu.lp = czesci.SelectSingleNode("lp").Value;
                    cu.nazwa_zz = czesci.SelectSingleNode("nazwa_zz").Value;
                    cu.nr_miesz = czesci.SelectSingleNode("nr_miesz").Value;
                    cu.nozz_id = czesci.SelectSingleNode("nozz_id").Value;
                    cu.nazwa_ozz = czesci.SelectSingleNode("nazwa_ozz").Value;
                    cu.czyobzz = Boolean.Parse(czesci.SelectSingleNode("czyobzz").Value);
                    cu.przyczyna = czesci.SelectSingleNode("przyczyna").Value;
                    listaCzesci.Add(cu);
                }

                ubytek.czesciUbytku = listaCzesci;

                ubytki.Add(ubytek);
            }

            return ubytki;
        }



        /// <summary>
        /// Same query as the three-argument overload, but it reads the file named by sciezka.
        /// Because both save methods write the same layout, this works for the main file and the
        /// attachment file alike. A missing file makes the XPathDocument constructor throw.
        /// </summary>
        public static List<Ubytek> pobierzListeUbytkow(string regon, string rok, string kwartal,string sciezka)
        {
            List<Ubytek> ubytki = new List<Ubytek>();

            string sciezkaxml = sciezka;
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();




            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "']");

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                Ubytek ubytek = new Ubytek();
                ubytek.id = Int32.Parse(userNavigator.SelectSingleNode("id").Value);
                ubytek.regon = userNavigator.SelectSingleNode("regon").Value;
                ubytek.rok = Int32.Parse(userNavigator.SelectSingleNode("rok").Value);
                ubytek.kwartal = Int32.Parse(userNavigator.SelectSingleNode("kwartal").Value);
                ubytek.woj = userNavigator.SelectSingleNode("woj").Value;
                ubytek.nazwa_woj = userNavigator.SelectSingleNode("nazwa_woj").Value;
                ubytek.pow = userNavigator.SelectSingleNode("pow").Value;
                ubytek.nazwa_pow = userNavigator.SelectSingleNode("nazwa_pow").Value;
                ubytek.dolaczany = Boolean.Parse(userNavigator.SelectSingleNode("czy_dolaczony").Value);
                ubytek.data_dodania = userNavigator.SelectSingleNode("data_dodania").Value;
                ubytek.data_kartoteka = userNavigator.SelectSingleNode("data_kartoteka").Value;
                ubytek.data_obiekty = userNavigator.SelectSingleNode("data_obiekty").Value;
                ubytek.data_jedn = userNavigator.SelectSingleNode("data_jedn").Value;
                ubytek.data_miej = userNavigator.SelectSingleNode("data_miej").Value;
                ubytek.data_ulic = userNavigator.SelectSingleNode("data_ulic").Value;
                ubytek.e_mail_o = userNavigator.SelectSingleNode("e_mail_o").Value;
                ubytek.gmi = userNavigator.SelectSingleNode("gmi").Value;
                ubytek.rodz = userNavigator.SelectSingleNode("rodz").Value;
                ubytek.nazwa_gmi = userNavigator.SelectSingleNode("nazwa_gmi").Value;
                ubytek.id_miej = userNavigator.SelectSingleNode("id_miej").Value;
                ubytek.nazwa_miej = userNavigator.SelectSingleNode("nazwa_miej").Value;
                ubytek.naz_rm_mi = userNavigator.SelectSingleNode("nazwa_rm_mi").Value;
                ubytek.sym_u = userNavigator.SelectSingleNode("sym_u").Value;
                ubytek.cecha_u = userNavigator.SelectSingleNode("cecha_u").Value;
                ubytek.nazwa_u = userNavigator.SelectSingleNode("nazwa_u").Value;
                ubytek.nr_domu = userNavigator.SelectSingleNode("nr_domu").Value;
                ubytek.adres_dod = userNavigator.SelectSingleNode("adres_dod").Value;
                ubytek.czycaly = Boolean.Parse(userNavigator.SelectSingleNode("czycaly").Value);
                ubytek.przycalb = userNavigator.SelectSingleNode("przycalb").Value;
                ubytek.przycalb_nazwa = userNavigator.SelectSingleNode("przycalb_nazwa").Value;

                List<czescUbytku> listaCzesci = new List<czescUbytku>();
                foreach (XPathNavigator czesci in userNavigator.Select(@"czesci/czesc"))
                {
                    czescUbytku cu = new czescUbytku();
                    cu.lp = czesci.SelectSingleNode("lp").Value;
                    cu.nazwa_zz = czesci.SelectSingleNode("nazwa_zz").Value;
                    cu.nr_miesz = czesci.SelectSingleNode("nr_miesz").Value;
                    cu.nozz_id = czesci.SelectSingleNode("nozz_id").Value;
                    cu.nazwa_ozz = czesci.SelectSingleNode("nazwa_ozz").Value;
                    cu.czyobzz = Boolean.Parse(czesci.SelectSingleNode("czyobzz").Value);
                    cu.przyczyna = czesci.SelectSingleNode("przyczyna").Value;
                    listaCzesci.Add(cu);
                }

                ubytek.czesciUbytku = listaCzesci;

                ubytki.Add(ubytek);
            }

            return ubytki;
        }



        /// <summary>
        /// Loads full reports for regon, rok and kwartal whose czy_dolaczony text is "True" when
        /// czyDolaczony is set, and "False" otherwise.
        /// </summary>
        public static List<Ubytek> pobierzListeUbytkow(string regon, string rok, string kwartal,bool czyDolaczony)
        {
            List<Ubytek> ubytki = new List<Ubytek>();
            string cdol = "";
            // The two branches cover every bool value, so cdol always ends up as "True" or "False"
            // and the initial "" never reaches the query. For example, false gives the condition
            // czy_dolaczony='False'.
            if(czyDolaczony)
            {
                cdol = "True";
            }
            else if(!czyDolaczony)
            {
                cdol = "False";
            }

            string sciezkaxml = @"ubytki/dane_ubytki.xml";
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();




            // The match is case-sensitive, so this finds only flags written by bool.ToString as in
            // the save methods. A report holding "false" in lower case would be found by neither
            // value of czyDolaczony.
            XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "' and czy_dolaczony='"+cdol+"']");

            XPathNodeIterator nodeIterator2 = nav.Select(exp2);


            foreach (XPathNavigator userNavigator in nodeIterator2)
            {
                Ubytek ubytek = new Ubytek();
                ubytek.id = Int32.Parse(userNavigator.SelectSingleNode("id").Value);
                ubytek.regon = userNavigator.SelectSingleNode("regon").Value;
                ubytek.rok = Int32.Parse(userNavigator.SelectSingleNode("rok").Value);
                ubytek.kwartal = Int32.Parse(userNavigator.SelectSingleNode("kwartal").Value);
                ubytek.woj = userNavigator.SelectSingleNode("woj").Value;
                ubytek.nazwa_woj = userNavigator.SelectSingleNode("nazwa_woj").Value;
                ubytek.pow = userNavigator.SelectSingleNode("pow").Value;
                ubytek.nazwa_pow = userNavigator.SelectSingleNode("nazwa_pow").Value;
                // The parsed flag matches the filter, so every returned record has dolaczany equal
                // to the czyDolaczony argument.
                ubytek.dolaczany = Boolean.Parse(userNavigator.SelectSingleNode("czy_dolaczony").Value);
                ubytek.data_dodania = userNavigator.SelectSingleNode("data_dodania").Value;
                ubytek.data_kartoteka = userNavigator.SelectSingleNode("data_kartoteka").Value;
                ubytek.data_obiekty = userNavigator.SelectSingleNode("data_obiekty").Value;
                ubytek.data_jedn = userNavigator.SelectSingleNode("data_jedn").Value;
                ubytek.data_miej = userNavigator.SelectSingleNode("data_miej").Value;
                ubytek.data_ulic = userNavigator.SelectSingleNode("data_ulic").Value;
                ubytek.e_mail_o = userNavigator.SelectSingleNode("e_mail_o").Value;
                ubytek.gmi = userNavigator.SelectSingleNode("gmi").Value;
                ubytek.rodz = userNavigator.SelectSingleNode("rodz").Value;
                ubytek.nazwa_gmi = userNavigator.SelectSingleNode("nazwa_gmi").Value;
                ubytek.id_miej = userNavigator.SelectSingleNode("id_miej").Value;
                ubytek.nazwa_miej = userNavigator.SelectSingleNode("nazwa_miej").Value;
                ubytek.naz_rm_mi = userNavigator.SelectSingleNode("nazwa_rm_mi").Value;
                ubytek.sym_u = userNavigator.SelectSingleNode("sym_u").Value;
                ubytek.cecha_u = userNavigator.SelectSingleNode("cecha_u").Value;
                ubytek.nazwa_u = userNavigator.SelectSingleNode("nazwa_u").Value;
                ubytek.nr_domu = userNavigator.SelectSingleNode("nr_domu").Value;
                ubytek.adres_dod = userNavigator.SelectSingleNode("adres_dod").Value;
                ubytek.czycaly = Boolean.Parse(userNavigator.SelectSingleNode("czycaly").Value);
                ubytek.przycalb = userNavigator.SelectSingleNode("przycalb").Value;
                ubytek.przycalb_nazwa = userNavigator.SelectSingleNode("przycalb_nazwa").Value;

                List<czescUbytku> listaCzesci = new List<czescUbytku>();
                foreach (XPathNavigator czesci in userNavigator.Select(@"czesci/czesc"))
                {
                    czescUbytku cu = new czescUbytku();
                    cu.lp = czesci.SelectSingleNode("lp").Value;
                    cu.nazwa_zz = czesci.SelectSingleNode("nazwa_zz").Value;
                    cu.nr_miesz = czesci.SelectSingleNode("nr_miesz").Value;
                    cu.nozz_id = czesci.SelectSingleNode("nozz_id").Value;
                    cu.nazwa_ozz = czesci.SelectSingleNode("nazwa_ozz").Value;
                    cu.czyobzz = Boolean.Parse(czesci.SelectSingleNode("czyobzz").Value);
                    cu.przyczyna = czesci.SelectSingleNode("przyczyna").Value;
                    listaCzesci.Add(cu);
                }

                ubytek.czesciUbytku = listaCzesci;

                ubytki.Add(ubytek);
            }

            return ubytki;
        }




        /// <summary>
        /// Counts reports for regon, rok and kwartal in the file given by sciezka. jakie selects
        /// the set: "wszystkie" counts all of them, "niedolaczone" only those with czy_dolaczony
        /// "False", and "dolaczone" only those with "True". Any other value, including a different
        /// case, runs no query and returns 0.
        /// </summary>
        public static int iloscUbytkow(string regon, string rok, string kwartal, string sciezka,string jakie)
        {
            int ilosc = 0;

            string sciezkaxml = sciezka;
            // The file is loaded before jakie is checked, so a missing file throws even when jakie
            // would have matched no branch.
            XPathDocument myXPathDoc = new XPathDocument(sciezkaxml);
            XPathNavigator nav = myXPathDoc.CreateNavigator();

            if(jakie=="wszystkie")
            {
                XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "']");

                XPathNodeIterator nodeIterator2 = nav.Select(exp2);


                // The iterator is walked only to count, so no child elements are read, and reports
                // missing fields are counted without error.
                foreach (XPathNavigator userNavigator in nodeIterator2)
                {
                    ilosc++;
                }
            }
            else if(jakie=="niedolaczone")
            {
                // Only exactly "False" matches, the form bool.ToString writes. Reports counted
                // here plus those counted under "dolaczone" add up to the "wszystkie" count only
                // when every flag is stored as "True" or "False".
                XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "' and czy_dolaczony='False']");

                XPathNodeIterator nodeIterator2 = nav.Select(exp2);


                foreach (XPathNavigator userNavigator in nodeIterator2)
                {
                    ilosc++;
                }
            }
            else if(jakie == "dolaczone")
            {
                // Exactly "True" only. This is the same condition
                // kasujWszystkieFormularzeDolaczone uses, so after that method runs on the main
                // file, this count for the same regon, rok and kwartal is 0.
                XPathExpression exp2 = nav.Compile(@"/sprawozdania/sprawozdanie[regon='" + regon + "' and rok='" + rok + "' and kwartal='" + kwartal + "' and czy_dolaczony='True']");

                XPathNodeIterator nodeIterator2 = nav.Select(exp2);


                foreach (XPathNavigator userNavigator in nodeIterator2)
                {
                    ilosc++;
                }
            }



            // 0 covers three cases: nothing matched, the file has no reports, or jakie was not one
            // of the three accepted values.
            return ilosc;


        }

    }
}
