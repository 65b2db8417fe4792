/*
 * Serves as the base Razor page model: it keeps a string localizer and turns the outcome of a
 * create, edit, delete or get operation into a localized message for display.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Localization;

namespace EVSANO.Web.Razor
{
    public class BasePageModel : PageModel
    {
        protected readonly IStringLocalizer Localizer;

        /// <summary>
        /// Leaves Localizer null, so GetInformationMessageOfResult throws when called on an
        /// instance built this way.
        /// </summary>
        public BasePageModel()
        { }

        public BasePageModel(IStringLocalizer localizer)
        {
            Localizer = localizer;
        }

        /// <summary>
        /// On success the message is a localized phrase, a colon and itemName; on failure it uses
        /// errorMessage instead and ignores itemName. An enum value matching no case returns an
        /// empty string.
        /// </summary>
        protected string GetInformationMessageOfResult(DataOperationType dataOperationType, string itemName, bool success = true, string errorMessage = null)
        {
            string informationMessage = string.Empty;

            switch (dataOperationType)
            {
                case DataOperationType.Create:
                    informationMessage = success ? $"{Localizer["Successfully created"]}: {itemName}" : $"{Localizer["Creation failed"]}: {errorMessage}";
                    break;
                case DataOperationType.Edit:
                    informationMessage = success ? $"{Localizer["Successfully edited"]}: {itemName}" : $"{Localizer["Editing failed"]}: {errorMessage}";
                    break;
                case DataOperationType.Delete:
                    informationMessage = success ? $"{Localizer["Successfully deleted"]}: {itemName}" : $"{Localizer["Deleting failed"]}: {errorMessage}";
                    break;
                case DataOperationType.Get:
                    informationMessage = success ? $"{Localizer["Successfully received"]}: {itemName}" : $"{Localizer["Failed to get"]}: {errorMessage}";
                    break;
            }

            return informationMessage;
        }
    }

}
