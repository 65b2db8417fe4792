using System.Threading.Tasks;
using EVSANO.Core.Registry.Arguments;
using EVSANO.Core.Registry.Models;

namespace EVSANO.Core.DataRepositories
{
    public interface IPaginatedDataRepository<T> where T : class
    {
        /// <summary>
        /// Returns at most args.Length entries from args.Start, with the count of all entries.
        /// </summary>
        Task<PaginatedListResult<T>> List(ListArgs args);
    }
}
