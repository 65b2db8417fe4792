/*
 * Create is 0, Edit 1, Delete 3 and Get 4, leaving 2 unused.
 */
namespace EVSANO.Web.Razor
{
    public enum DataOperationType
    {
        Create,
        Edit,
        Delete = 3,
        Get = 4
    }
}
