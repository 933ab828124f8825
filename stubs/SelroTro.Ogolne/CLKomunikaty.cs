// Stand-in for SelroTro.Ogolne.CLKomunikaty from the maker's shared library, which can't be had here:
// only ZwrocTekst, with the texts that the components ask for.
using System.Collections.Generic;

namespace SelroTro.Ogolne
{
    public class CLKomunikaty
    {
        private static readonly Dictionary<int, string> teksty = new Dictionary<int, string>
        {
            { 1765, "Nieprawidłowy znak" },
            { 1766, "Wklejony tekst zawierał niedozwolone znaki ({0}), które zostały usunięte." }
        };

        /// <summary>
        /// Zwraca tekst komunikatu o podanym numerze; dla nieznanego numeru pusty tekst.
        /// </summary>
        public string ZwrocTekst(int numer)
        {
            string tekst;
            return teksty.TryGetValue(numer, out tekst) ? tekst : string.Empty;
        }
    }
}
