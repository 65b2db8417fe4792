/*
 * Exposes stored entities of a requested class type as a query.
 */
using System.Linq;

namespace EVSANO.DataAccess.Interfaces
{
    public interface IDataStore
    {
        IQueryable<T> GetAll<T>() where T : class;
    }
}
