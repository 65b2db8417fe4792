/*
 * Identity user type for the application, adding nothing to IdentityUser.
 */
using Microsoft.AspNetCore.Identity;

namespace EVSANO.Security.Entities
{
    public class ApplicationUser : IdentityUser
    {
    }
}
