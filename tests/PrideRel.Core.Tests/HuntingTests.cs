/*
 * Checks that a hunt's bonus grows with the time since it began, as measured by the shared Clock.
 * The bonus is capped at the hunter's level in the named quality. The clock is pinned before the
 * Hunting is built and moved forward between assertions. Dispose releases the pinned time.
 */
using System;
using PrideRel.Core.Provider;
using PrideRel.Core.QAssoc;
using Xunit;

namespace PrideRel.Core.Tests
{
    [Collection("Dice and clock")]
    public class HuntingTests : IDisposable
    {
        public void Dispose()
        {
            Clock.Instance.ClearNow();
        }

        [Fact]
        public void BonusGrowsWithWholeTicksUpToTheQualityLevel()
        {
            var start = new DateTime(2026, 3, 1, 9, 0, 0);
            var hunter = new Character();
            // Shadowy is not a pyramid quality, so Level 25 gives level 25, which becomes the
            // bonus ceiling.
            hunter.EnactQEffect(new EventQEffect { AssociatedQuality = new Quality { Name = "Shadowy" }, Level = 25 });
            // The clock is pinned before the Hunting is created, so later readings are measured
            // from this known instant.
            Clock.Instance.SetNow(start);
            var hunting = new Hunting { Hunter = hunter };

            // At 44 minutes the bonus is 1 and at 45 it is 2. After two days it stops at the
            // Shadowy level of 25. A quality the hunter lacks gives 0.
            Clock.Instance.SetNow(start.AddMinutes(44));
            Assert.Equal(1, hunting.CurrentBonusFrom("Shadowy"));
            Clock.Instance.SetNow(start.AddMinutes(45));
            Assert.Equal(2, hunting.CurrentBonusFrom("Shadowy"));
            Clock.Instance.SetNow(start.AddDays(2));
            Assert.Equal(25, hunting.CurrentBonusFrom("Shadowy"));
            Assert.Equal(0, hunting.CurrentBonusFrom("Watchful"));
        }
    }
}
