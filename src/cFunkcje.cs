/*
 * Static helper that turns null into an empty string and returns any other string unchanged.
 */
using System;

namespace Ubytki
{
    static class cFunkcje
    {
        public static String isNull(String nazwa)
        {
            if (nazwa == null)
            {
                return "";
            }
            else
            {
                return nazwa;
            }
        }
    }
}
