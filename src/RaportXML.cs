/*
 * Carries the data for one printed row of the loss report as plain properties, with no logic of
 * its own.
 */
namespace Ubytki
{
    /// <summary>
    /// One printed row of the report of dwelling losses, bound by name in RaportUbytkow.rdlc.
    /// </summary>
    public class RaportXML
    {
        public string nazwa { get; set; }
        public string regon { get; set; }
        public string kwartal { get; set; }
        public int rok { get; set; }
        public string wojewodztwo { get; set; }
        public string powiat { get; set; }
        public string gmina { get; set; }
        public int lp { get; set; }
        public string miejscowosc { get; set; }
        public string ulica { get; set; }
        public string nrdomu { get; set; }
        /// <summary>
        /// The yes/no columns are strings, not bool, so each row carries the text to print rather
        /// than a flag.
        /// </summary>
        public string czycalybudynek { get; set; }
        public string adresdod { get; set; }
        public string przyczynaubytku1 { get; set; }
        public string nrmieszobzz { get; set; }
        public string czycalyobiekt { get; set; }
        public string przyczynaubytku2 { get; set; }
    }
}
