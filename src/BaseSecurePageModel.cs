/*
 * Requires authorization for every derived page and adds helpers that read the signed-in user's id
 * and role from claims and load the matching user record.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Localization;
using System.Linq;
using System.Security.Claims;
using EVSANO.DataAccess.Interfaces;
using EVSANO.Security.Entities;

namespace EVSANO.Web.Razor
{
    [Authorize]
    public class BaseSecurePageModel : BasePageModel
    {
        public BaseSecurePageModel()
        { }

        public BaseSecurePageModel(IStringLocalizer localizer) : base(localizer)
        { }

        protected string CurrentUserId => User.Claims.FirstOrDefault(x => x.Type == ClaimTypes.NameIdentifier)?.Value;
        protected string CurrentUserRole => User.Claims.FirstOrDefault(x => x.Type == ClaimTypes.Role)?.Value;

        /// <summary>
        /// Case-sensitive substring test on the first role claim only; with no role claim the
        /// result is false.
        /// </summary>
        public bool IsAdmin => CurrentUserRole?.Contains("ADMIN") == true;
        public bool IsUser => CurrentUserRole?.Contains("USER") == true;

        protected ApplicationUser GetCurrentUser(IDataStore dataStore)
        {
            // Returns null without querying when the id claim is missing or blank.
            return string.IsNullOrWhiteSpace(CurrentUserId) ? null : dataStore.GetAll<ApplicationUser>().FirstOrDefault(x => x.Id == CurrentUserId);
        }
    }
}
