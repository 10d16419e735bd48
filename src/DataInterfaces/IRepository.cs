/*
 * Base repository fetches T by int id; the derived one adds lookup by name.
 */
using System.Linq.Expressions;

namespace PrideRel.Core.DataInterfaces {
    public interface IRepositoryWithNameGet<T> : IRepository<T> {
        T GetByName(string name);
    }

    public interface IRepository<T> {
        T Get(int id);
    }
}
