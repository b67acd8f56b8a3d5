/*
 * Builds the current user's domain object from the values held in settings, creating a new DeUser
 * on each call so it reflects the settings as they stand at that moment.
 */
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public class LoggedInUserQuery : ILoggedInUserQuery
    {
        private readonly ISettingsService settingsService;

        public LoggedInUserQuery(ISettingsService settingsService)
        {
            this.settingsService = settingsService;
        }

        public DeUser Get()
        {
            return new DeUser(
                settingsService.GetCurrentUserId(),
                settingsService.GetCurrentUserName(),
                settingsService.GetFirstName(),
                settingsService.GetLastName(),
                settingsService.GetEmail(),
                settingsService.GetPhoneNumber());
        }
    }
}
