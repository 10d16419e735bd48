/*
 * Holds quality requirements and tests a possessor against them; either bound passed to
 * AddQualityRequired may be null.
 */
using System.Collections.Generic;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.Interfaces
{
    public interface IRequiresQualities
    {
        IEnumerable<BaseQRequirement> QualitiesRequired { get; }

        void AddQualityRequired(Quality q, int? minLevel, int? maxLevel);

        void RemoveQualityRequired(Quality q);

        bool OpenFor(IPossessesQualities c);
    }
}
