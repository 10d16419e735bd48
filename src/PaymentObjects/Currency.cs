using System;

namespace PrideRel.Core.PaymentObjects
{
    [Serializable]
    public class Currency
    {
        /// <summary>
        /// DollarValue is not set here and stays 0 until assigned.
        /// </summary>
        public Currency(string name, string key, string symbol)
        {
            this.Name = name;
            this.Code = key;
            this.Sign = symbol;
        }

        public string Name { get; set; }
        public string Code { get; set; } // (E.g. USD)
        public string Sign { get; set; } // (E.g. $)
        public decimal DollarValue { get; set; } // % of 1 USD (E.g. 1 for USD, 0.71 for GBP. 4800 for Echoes)

        /// <summary>
        /// Recomputed from Code on every read, e.g. "USD" gives "storynexusUSD"; a null Code gives
        /// "storynexus".
        /// </summary>
        public string MerchantAccountId { get { return "storynexus" + Code; } }
    }
}
