/*
 * Extends the named Quality repository with a bulk load and a per-world slot-quality lookup.
 */
using System.Collections.Generic;

namespace PrideRel.Core.DataInterfaces
{
    public interface IQualityRepository : IRepositoryWithNameGet<Quality>
    {
        IList<Quality> GetAllQualityContentEagerly();
        IEnumerable<Quality> GetSlotQualities(World world);
    }
}
