/*
 * Opens a user's profile when AppsFlyer resolves a deep link whose value is "user" and whose
 * afSub1 holds a GUID. Links are ignored when the stored user ID is blank, meaning no one is
 * signed in. Navigation errors are swallowed.
 */
using AppsFlyerXamarinBinding;
using Obberio.Infrastructure;
using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Services;
using Obberio.UI.Views.Profile;
using System;

namespace Obberio.UI
{
    public class MyAppsFlyerDeepLinkDelegate : AppsFlyerDeepLinkDelegate
    {
        private readonly INavigationService navigationService;
        private readonly IUserSettings userSettings;

        public MyAppsFlyerDeepLinkDelegate(INavigationService navigationService, IUserSettings userSettings)
        {
            this.navigationService = navigationService;
            this.userSettings = userSettings;
        }

        public override void DidResolveDeepLink(AppsFlyerDeepLinkResult result)
        {
            if (result?.deepLink == null || result.deepLink.deeplinkValue != "user")
                return;

            if (string.IsNullOrWhiteSpace(result.deepLink.afSub1) || !Guid.TryParse(result.deepLink.afSub1, out Guid userId))
                return;

            if (string.IsNullOrWhiteSpace(userSettings.GetUserId()))
                return;

            try
            {
                // The ID is passed in Guid's default lowercase hyphenated form, so an uppercase or
                // brace-wrapped afSub1 is normalized before it reaches the profile screen.
                navigationService.Show<ProfileViewModel>(new ProfileViewModel.NavObj { UserId = userId.ToString() }, true, true);
            }
            catch
            { }
        }
    }
}
