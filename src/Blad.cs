/*
 * Data-only class of public fields, two ints and eight strings, with no methods, constructors or
 * validation.
 */
using System;

namespace Ubytki
{
    public class Blad
    {
        public String regon;
        public int rok;
        public int kwartal;
        public String woj;
        public String pow;
        public String gmi;
        public String rodz;
        public String nr_form;
        public String symbolBledu;
        public String trescBledu;
    }
}
