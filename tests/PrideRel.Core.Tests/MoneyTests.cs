/*
 * Tests money formatting in pennies and whole units, and the conversion of a dollar price into
 * another currency. The long form picks singular or plural words and drops a zero remainder. The
 * short form follows the current culture's decimal format.
 */
using PrideRel.Core.PaymentObjects;
using PrideRel.Core.Utility;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class MoneyTests
    {
        [Fact]
        public void MoneyIsDescribedAndConverted()
        {
            Assert.Equal("1 penny", MoneyDescription.LongFormatAsEchoes(1));
            Assert.Equal("99 pence", MoneyDescription.LongFormatAsEchoes(99));
            Assert.Equal("1 Echo", MoneyDescription.LongFormatAsEchoes(100));
            Assert.Equal("2 Echoes, 50 pence", MoneyDescription.LongFormatAsEchoes(250));
            // The expected text is built with the same culture's formatting, so the test passes
            // whatever the machine's decimal separator.
            Assert.Equal(2.5.ToString("0.00"), MoneyDescription.ShortFormatAsEchoes(250));

            var pounds = new Currency("Pound", "GBP", "£") { DollarValue = 0.8m };
            // 4.99 times the DollarValue of 0.8 is 3.992, which is expected as 3.99.
            Assert.Equal(3.99m, new NexQuantity(10, 4.99m, pounds).CurrencyAmount);
            // The merchant account id is a fixed prefix followed by the currency code.
            Assert.Equal("storynexusGBP", pounds.MerchantAccountId);
        }
    }
}
