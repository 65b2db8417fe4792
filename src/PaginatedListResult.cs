using System.Collections.Generic;

namespace EVSANO.Core.Registry.Models
{
    public class PaginatedListResult<T>
    {
        /// <summary>
        /// Number of all entries, not only this page's.
        /// </summary>
        public int Count { get; set; }

        public List<T> Items { get; set; }
    }
}
