/*
 * Renders one page of the repository's lines with a message naming the signed-in user, or giving
 * the id when no stored user matches it.
 */
using EVSANO.Core.DataRepositories;
using EVSANO.DataAccess.Interfaces;
using EVSANO.Web.Razor;
using Microsoft.Extensions.Localization;

namespace Example.Pages
{
    public class IndexModel : BaseSecurePageModelPaginated<string>
    {
        private readonly IDataStore dataStore;

        public string Message;

        public IndexModel(IStringLocalizer<IndexModel> localizer, IDataStore dataStore, IPaginatedDataRepository<string> repository) : base(localizer)
        {
            this.dataStore = dataStore;
            PaginatedDataRepository = repository;
        }

        public async Task OnGetAsync(int? start, int? length)
        {
            // The first query value is read as a 1-based page number: 3 with no length gives
            // offset 20.
            await GetPaginatedData(start, length);
            var user = GetCurrentUser(dataStore);
            Message = GetInformationMessageOfResult(DataOperationType.Get, user?.UserName, user != null, $"no user with id {CurrentUserId}");
        }
    }
}
