/*
 * Formats an integer amount of pence as text, either as a long phrase naming Echoes and leftover
 * pence or as a short two-decimal Echo figure.
 */
using System;

namespace PrideRel.Core.Utility
{
    public class MoneyDescription
    {
        public static string LongFormatAsEchoes(int dosh)
        {
            var text = "";
            if (dosh < 100)
            {
                if (dosh == 1)
                    text = dosh + " penny";
                else
                    text = dosh + " pence";
            }
            else
            {
                // Integer division splits the amount, so 250 gives 2 Echoes and 50 pence left.
                var echoes = dosh / 100;
                double penceLeft = dosh - (echoes * 100);

                if (echoes == 1)
                    text = "1 Echo";
                else if (echoes > 1)
                    text = echoes + " Echoes";
                // Leftover pence are added only when nonzero, so 300 gives "3 Echoes".
                if (penceLeft > 0)
                    text += ", " + penceLeft + " pence";
            }

            return text;
        }
		
		public static string ShortFormatAsEchoes(int dosh)
		{
		    // For example, 1234 becomes 12.34.
		    double echoes = Math.Round((double)dosh / 100, 2);
			return string.Format("{0:0.00}", echoes);
		}
    }
}
