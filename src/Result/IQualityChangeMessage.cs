namespace PrideRel.Core.Result
{
    /// <summary>
    /// A message that reports a change to a quality.
    /// </summary>
    public interface IQualityChangeMessage : ICoreMessage
    {
    }
}
