/*
 * Registers observers of type T, which must be an IObserver such as ICharacterObserver.
 */
using System;

namespace PrideRel.Core.Interfaces.Observer
{
    public interface IObservable<T> where T : IObserver
    {
        void RegisterObserver(T observer);
    }
}
