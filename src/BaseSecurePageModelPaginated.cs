/*
 * Adds paging over a grid of T. GetPaginatedData copies the requested window into the shared Args
 * and either uses the data it is given or loads a page from the repository. It then derives the
 * page numbers, the total page count and the entry-range text that the view reads. A derived class
 * must set PaginatedDataRepository before any call that passes no data.
 */
using Microsoft.Extensions.Localization;
using System;
using System.Threading.Tasks;
using EVSANO.Core.DataRepositories;
using EVSANO.Core.Registry.Arguments;
using EVSANO.Core.Registry.Models;


namespace EVSANO.Web.Razor
{
    public class BaseSecurePageModelPaginated<T> : BaseSecurePageModel where T : class
    {
        public PaginatedListResult<T> PaginatedData;
        protected IPaginatedDataRepository<T> PaginatedDataRepository;

        protected readonly ListArgs Args = new ListArgs { Start = 0, Length = AppRazorConstants.DefaultEntriesCountOnGrid };
        public int PreviousPageNumber = 1;
        public int CurrentPageNumber = 1;
        public int NextPageNumber = 2;

        public int TotalPagesCount;

        public string EntriesCountDisplayText;

        public BaseSecurePageModelPaginated()
        { }

        public BaseSecurePageModelPaginated(IStringLocalizer localizer) : base(localizer)
        { }

        protected async Task GetPaginatedData(int? start, int? length, PaginatedListResult<T> paginatedData = null)
        {
            ListArgs args = new ListArgs(start, length, AppRazorConstants.DefaultEntriesCountOnGrid);
            // Copies into the readonly Args instance because the field itself cannot be
            // reassigned.
            Args.Start = args.Start;
            Args.Length = args.Length;

            // Supplied data skips the repository call.
            PaginatedData = paginatedData ?? await PaginatedDataRepository.List(Args);

            if (start.HasValue)
            {
                // Clamped to 1: start 1 gives 1, start 5 gives 4.
                PreviousPageNumber = start.Value < 2 ? 1 : start.Value - 1;
                CurrentPageNumber = start.Value;
                // Stays on the same page from the last page on, counting pages rounded up. With
                // Count 25 and Length 10 there are 3 pages, so page 3 has no next page.
                NextPageNumber = start.Value >= (PaginatedData.Count + Args.Length - 1) / Args.Length ? start.Value : start.Value + 1;
            }

            // Ceiling division: Count 0 gives 0 pages, and Args.Length must not be 0.
            TotalPagesCount = (PaginatedData.Count + Args.Length - 1) / Args.Length;
            // The upper bound is capped at Count: Start 20, Length 10 and Count 25 show 21 to 25.
            EntriesCountDisplayText = "Показаны с " + (Args.Start + 1) + " по " + (Args.Start + Args.Length > PaginatedData.Count ?
                PaginatedData.Count : Args.Start + Args.Length) + " из " + PaginatedData.Count + " записей";
        }
    }
}
