namespace Ubytki
{
    /// <summary>
    /// One statistics row: the number of reports, flats and objects of a commune, or of the whole
    /// county when gmi is "Powiat".
    /// </summary>
    public class Statys
    {
        public string regon { get; set; }
        public int rok { get; set; }
        public int kwartal { get; set; }
        public string woj { get; set; }
        public string pow { get; set; }
        public string gmi { get; set; }
        public string rodz { get; set; }
        public int liczbaFor { get; set; }
        public int liczbaMiesz { get; set; }
        public int liczbaObie { get; set; }
    }
}
