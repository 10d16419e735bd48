/*
 * Contract for objects that hold quality effects. Effects can be added, removed and queried by
 * quality or by minimum level. BestowQualityEffects then takes an IPossessesQualities target and
 * returns a CoreResultInfo.
 */
using System.Collections.Generic;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.Interfaces
{
    public interface IBestowsQualities
    {
        IQAssoc AddQualityAffected(Quality q, int level);
        bool RemoveQualityAffected(Quality q);
        IList<BaseQEffect> GetQualitiesAffected();
        bool GetAffectsQuality(Quality q);
        bool GetAffectsQualityAtLevelOrBetter(Quality q, int level);
        CoreResultInfo BestowQualityEffects(IPossessesQualities ihq);
    }
}
