using System;

namespace PrideRel.Core.PaymentObjects
{
    /// <summary>
    /// Plain field holder; nothing here checks the currency names or the rate.
    /// </summary>
    public class ExchangeRate
    {
        public string to;
        public string from;
        public decimal rate;
    }

    [Serializable]
    public class NexQuantity
    {
        public NexQuantity(int quantity, decimal dollarPrice, Currency currency)
        {
            Quantity = quantity;
            DollarPrice = dollarPrice;
            // Fixed at construction: 4.99 dollars at DollarValue 0.8 gives 3.992, stored as 3.99.
            // Midpoints round to even, so 2.345 becomes 2.34. Later changes to DollarPrice do not
            // update it.
            CurrencyAmount = Math.Round(dollarPrice * currency.DollarValue, 2);
            Currency = currency;
        }

        public int Quantity { get; set; }
        public decimal DollarPrice { get; set; }
        public decimal CurrencyAmount { get; set; }

        /// <summary>
        /// The currency that this NEXQuantity uses. Will be one of the possible exchanges, and can be returned straight from the
        /// list of Currencies, or instantiated dynamically.
        /// </summary>
        public Currency Currency { get; set; }
    }
}
