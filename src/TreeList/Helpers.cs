/*
 * Small shared helpers: a generic swap, a tag-to-string conversion with a fixed fallback, and an
 * integer check.
 */
using System;

namespace SelroTro.Komponenty.TreeList
{
    public static class Helpers
    {


// globalna elegancka metoda do zamiany między sobą dwu obiektów. 
        public static void Swap<T>(ref T a, ref T b)
        {
            T temp = a;
            a = b;
            b = temp;
        }

        public static String ConvertToStringFromTag(Object tag)
        {
            String wynik = String.Empty;
            // A null tag yields "10000"; any other tag yields its ToString result.
            if (tag == null)
                wynik = "10000";
            else
                wynik = tag.ToString();
            return wynik;
        }


        /// <summary>
        /// Helper do sprawdzania czy obiekt jest liczbą.
        /// </summary>
        public static bool IsNumeric(params string[] s)
        {
            // Returns true only if every string parses as an int, so "12.5" or a null entry gives
            // false, and no arguments gives true.
            for (int i = 0; i < s.Length; i++)
            {
                int result;
                if (!int.TryParse(s[i], out result))
                    return false;                   
            }
            return true;

        }





    }
}
