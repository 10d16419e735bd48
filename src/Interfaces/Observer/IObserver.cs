namespace PrideRel.Core.Interfaces.Observer
{
    /// <summary>
    /// The base of every observer that an IObservable accepts.
    /// </summary>
    public interface IObserver
    {
    }
}
