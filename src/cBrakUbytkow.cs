/*
 * Holds a single private string field, regon, and defines no methods.
 */
using System;

namespace Ubytki
{
    class cBrakUbytkow
    {
        String regon;
    }
}
