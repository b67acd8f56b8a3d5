/*
 * Opens a PDF at the given URL in an external app, or shows an alert when no installed app can
 * handle it.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Java.IO;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Obberio.UI.Droid.Services
{
    public class ViewTermsService : IViewTermsService
    {
        private readonly IAlertService alertService;

        public ViewTermsService(IAlertService alertService)
        {
            this.alertService = alertService;
        }

        public async Task Execute(string url)
        {
            // This relies on Forms.Context being the running Forms activity, and the cast throws
            // otherwise.
            var activity = (FormsAppCompatActivity)Forms.Context;

            var target = new Intent(Intent.ActionView);
            target.SetDataAndType(Uri.Parse(url), "application/pdf");
            target.SetFlags(ActivityFlags.ClearTop);

            // Only default-category activities count, which matches how StartActivity resolves an
            // implicit intent. A null result counts as none, because null > 0 is false.
            var hasApplications = activity.PackageManager.QueryIntentActivities(target, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly)?.Count > 0;

            if (hasApplications)
            {
                activity.StartActivity(target);
            }
            else
            {
                await alertService.DisplayAlert(Resources.ObberioTermsView_NoActivityAlertTitle, Resources.ObberioTermsView_NoActivityAlertMessage, Resources.AlertMessage_OK);
            }
        }
    }
}
