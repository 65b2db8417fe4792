/*
 * Serves as both user store and paged line repository, holding two fixed users and 25 lines for
 * the life of the instance.
 */
using EVSANO.Core.DataRepositories;
using EVSANO.Core.Registry.Arguments;
using EVSANO.Core.Registry.Models;
using EVSANO.DataAccess.Interfaces;
using EVSANO.Security.Entities;

namespace Example
{
    /// <summary>
    /// Stands in the place of the application's database: users and lines held in memory.
    /// </summary>
    public class InMemoryStore : IDataStore, IPaginatedDataRepository<string>
    {
        private readonly List<ApplicationUser> users = new List<ApplicationUser>
        {
            new ApplicationUser { Id = "1", UserName = "anna" },
            new ApplicationUser { Id = "2", UserName = "boris" }
        };
        private readonly List<string> lines = Enumerable.Range(1, 25).Select(i => "Line " + i).ToList();

        /// <summary>
        /// T must be ApplicationUser or a type it derives from; any other T throws
        /// InvalidCastException once enumerated.
        /// </summary>
        public IQueryable<T> GetAll<T>() where T : class => users.Cast<T>().AsQueryable();

        public Task<PaginatedListResult<string>> List(ListArgs args)
        {
            return Task.FromResult(new PaginatedListResult<string> { Count = lines.Count, Items = lines.Skip(args.Start).Take(args.Length).ToList() });
        }
    }
}
