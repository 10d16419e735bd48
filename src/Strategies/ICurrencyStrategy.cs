namespace PrideRel.Core.Strategies
{
    /// <summary>
    /// Decides whose currency to check and spend in the current context.
    /// </summary>
    public interface ICurrencyStrategy
    {
        /// <summary>
        /// Returns the character the strategy would consider for currency-spending and currency-checking,
        /// based on the given context.
        /// </summary>
        Character Character { get; }

        /// <summary>
        /// Returns the available currency for this given context.
        /// </summary>
        int AvailableCurrency { get; }

        /// <summary>
        /// Does this strategy and this character have enough currency in context to afford an amount?
        /// </summary>
        bool CanAffordAmount(int amount);
    }
}
