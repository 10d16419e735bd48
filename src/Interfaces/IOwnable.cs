/*
 * Owned objects expose an owner name, a creation time, and per-user edit and view checks.
 */
using System;

namespace PrideRel.Core.Interfaces
{
    public interface IOwnable
    {
        string OwnerName { get; }
        DateTime DateTimeCreated { get; }

        bool CanEdit(string userName);

        bool CanView(string userName);
    }
}
