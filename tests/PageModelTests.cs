/*
 * Checks the paged secure page base through a test page that serves as its own repository and user
 * store, with claims placed in a fresh HTTP context. The tests cover result messages, id and role
 * read from claims, current-user lookup and page numbers, whether entries come from the repository
 * or are passed in.
 */
using System.Reflection;
using System.Security.Claims;
using EVSANO.Core.DataRepositories;
using EVSANO.Core.Registry.Arguments;
using EVSANO.Core.Registry.Models;
using EVSANO.DataAccess.Interfaces;
using EVSANO.Security.Entities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace EVSANO.Web.Razor.Tests
{
    public class TestPage : BaseSecurePageModelPaginated<string>, IPaginatedDataRepository<string>, IDataStore
    {
        public ListArgs Received;
        public List<ApplicationUser> Users = new List<ApplicationUser>();

        /// <summary>
        /// Claims go into a new HTTP context so id, role and role checks can read them; the
        /// repository is this instance, so List records its arguments.
        /// </summary>
        public TestPage(params Claim[] claims)
            : base(new ResourceManagerStringLocalizerFactory(Options.Create(new LocalizationOptions()), NullLoggerFactory.Instance).Create(typeof(TestPage)))
        {
            PageContext.HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(claims)) };
            PaginatedDataRepository = this;
        }

        public string Message(DataOperationType type, bool success) => GetInformationMessageOfResult(type, "item", success, "error");
        public ApplicationUser CurrentUser(IDataStore store) => GetCurrentUser(store);
        public string IdAndRole => CurrentUserId + " " + CurrentUserRole;
        public Task Page(int? start, int? length, PaginatedListResult<string> data = null) => GetPaginatedData(start, length, data);
        public string Pages => $"{PreviousPageNumber} {CurrentPageNumber} {NextPageNumber} {TotalPagesCount} {EntriesCountDisplayText}";

        public Task<PaginatedListResult<string>> List(ListArgs args)
        {
            Received = args;
            // Gives 25 entries and no items, which is enough for the page numbers.
            return Task.FromResult(new PaginatedListResult<string> { Count = 25 });
        }

        public IQueryable<T> GetAll<T>() where T : class => Users.Cast<T>().AsQueryable();
    }

    public class PageModelTests
    {
        /// <summary>
        /// A type value with no message text gives an empty string even on success.
        /// </summary>
        [Theory]
        [InlineData(DataOperationType.Create, true, "Successfully created: item")]
        [InlineData(DataOperationType.Get, false, "Failed to get: error")]
        [InlineData((DataOperationType)2, true, "")]
        public void MessageShowsItemOrError(DataOperationType type, bool success, string expected)
        {
            Assert.Equal(expected, new TestPage().Message(type, success));
        }

        [Fact]
        public void SignedInUserComesFromClaims()
        {
            // With two role claims only the first, ADMIN, becomes the role, so IsUser is false
            // despite the USER claim.
            var admin = new TestPage(new Claim(ClaimTypes.NameIdentifier, "7"), new Claim(ClaimTypes.Role, "ADMIN"), new Claim(ClaimTypes.Role, "USER"));
            Assert.Equal("7 ADMIN", admin.IdAndRole);
            Assert.True(admin.IsAdmin);
            Assert.False(admin.IsUser);
            Assert.True(new TestPage(new Claim(ClaimTypes.Role, "USER")).IsUser);
            Assert.False(new TestPage().IsAdmin || new TestPage().IsUser);
            Assert.NotNull(typeof(BaseSecurePageModel).GetCustomAttribute<AuthorizeAttribute>());
        }

        [Fact]
        public void GetCurrentUserMatchesIdClaim()
        {
            var page = new TestPage(new Claim(ClaimTypes.NameIdentifier, "2"));
            page.Users.Add(new ApplicationUser { Id = "1" });
            // Only a user whose Id equals the id claim matches; a null store gives null.
            Assert.Null(page.CurrentUser(page));
            page.Users.Add(new ApplicationUser { Id = "2", UserName = "two" });
            Assert.Equal("two", page.CurrentUser(page).UserName);
            Assert.Null(new TestPage().CurrentUser(null));
        }

        [Fact]
        public async Task PagingFromRepositoryAndFromData()
        {
            var page = new TestPage();
            // Page 3 with no length uses 10 per page, so offset (3 - 1) * 10 = 20; 25 entries make
            // 3 pages, previous is 2 and next stays 3.
            await page.Page(3, null);
            Assert.Equal((20, 10), (page.Received.Start, page.Received.Length));
            Assert.Equal("2 3 3 3 Показаны с 21 по 25 из 25 записей", page.Pages);

            page = new TestPage();
            // Passed-in data skips the repository; 12 entries at 5 per page make 3 pages, and on
            // page 1 previous stays 1.
            await page.Page(1, 5, new PaginatedListResult<string> { Count = 12 });
            Assert.Null(page.Received);
            Assert.Equal("1 1 2 3 Показаны с 1 по 5 из 12 записей", page.Pages);

            // Next passes the current page only while entries remain: 20 at 10 per page stop at 2,
            // 25 reach 3.
            await page.Page(2, 10, new PaginatedListResult<string> { Count = 20 });
            Assert.Equal(2, page.NextPageNumber);
            await page.Page(2, 10, new PaginatedListResult<string> { Count = 25 });
            Assert.Equal(3, page.NextPageNumber);
        }
    }
}
