/*
 * Holds the default number of rows one grid page shows.
 */
namespace EVSANO.Web.Razor
{
    public class AppRazorConstants
    {
        public const int DefaultEntriesCountOnGrid = 10;
    }

}
