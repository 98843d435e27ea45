/*
 * Turns an amount into a dollar label abbreviated by thousands, millions or billions and rounded
 * to one decimal. The sign is removed first and restored at the end, so every range test works on
 * the absolute value.
 */
using System;

namespace BrilaRix.Core.ValueConverters.Facade
{
    public class DoubleThousandToStringFacade
    {
        private readonly string Cifrao = "$";
        private readonly string UnidadeMil = "k";
        private readonly string UnidadeMilhao = "M";
        private readonly string UnidadeBilhao = "B";

        private readonly int Mil = 1000;
        private readonly int Milhao = 1000000;
        private readonly int Bilhao = 1000000000;

        public string Converte(double value)
        {
            string st = string.Empty;
            bool negativo = false;

            if (value < 0)
            {
                negativo = true;
                value = Math.Abs(value);
            }

            // Under 1000 the value is printed as it is, without rounding, so 12.345 gives $12.345.
            if (value < Mil)
            {
                st = Convert.ToString(value);
                st = Cifrao + st;
            }
            else if (Math.Round(value / Mil, 1) < Mil)
            {
                // This branch is reached only when the rounded thousands stay below 1000; 999960
                // rounds to 1000.0, so it falls through to millions and prints $1M.
                value = value / Mil;
                st = Convert.ToString(Math.Round(value, 1));
                st = Cifrao + st + UnidadeMil;
            }
            else if (Math.Round(value / Milhao, 1) < Mil)
            {
                 value = value / Milhao;
                 st = Convert.ToString(Math.Round(value, 1));
                 st = Cifrao + st + UnidadeMilhao;
            }
            else
            {
                value = value / Bilhao;
                st = Convert.ToString(Math.Round(value, 1));
                st = Cifrao + st + UnidadeBilhao;
            }

            // Convert.ToString uses the current culture, so a comma decimal separator is turned
            // into a dot.
            st = st.Replace(",", ".");

            if (negativo)
            {
                // -1500 first becomes $1.5k; the $ is then swapped for a minus and put back in
                // front, giving $-1.5k.
                st = Cifrao + st.Replace(Cifrao, "-");
            }

            return st;
        } 
    }
}
