/*
 * Starts a local API server, registers a user there and gives that user a demo execution account,
 * then drives the launched app from its welcome page through sign-in with the code the server
 * stored. Controls are found by walking the logical tree from the current page with On, and Tap
 * presses a button by its shown text.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using AndroidStandIn;
using Obberio.Api.Tests;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.OnBoarding;
using Xamarin.Forms;
using Xunit;
using Strings = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Droid.Tests
{
    [Collection(DeviceCollection.Name)]
    public class StartTests
    {
        /// <summary>
        /// The fixture is taken only so xUnit launches the app first; settling waits until the
        /// server is set up.
        /// </summary>
        public StartTests(AppOnDevice device) { }

        /// <summary>
        /// The launcher's start up to the welcome page, then sign-in there with the texted code, by the
        /// page's own pickers, entries and buttons.
        /// </summary>
        [Fact]
        public async Task LauncherOpensTheWelcomePageWhereTheTextedCodeSignsIn()
        {
            // The user must be registered before the account is seeded, since the account is
            // stored under the new user's id.
            await using var api = new ApiServer();
            using (var http = new HttpClient { BaseAddress = api.Uri })
                (await http.PostAsJsonAsync("api/account/register", new { FirstName = "Ann", LastName = "Test", Mobile = "+447700900301" })).EnsureSuccessStatusCode();
            // Ann signed up earlier, and so holds the MT4 demo account sign-up assigns.
            api.Store.Locked(() => api.Store.ExecutionAccounts[api.Store.FindUser("+447700900301")["Id"].ToString()] = new System.Text.Json.Nodes.JsonObject
            {
                ["AccountId"] = api.Store.DemoLogin, ["AccountType"] = 2, ["Username"] = api.Store.DemoLogin, ["Password"] = api.Store.DemoPassword,
                ["ExecutionProvider"] = api.Store.Servers[0]["ServerCode"].ToString(), ["IsDemo"] = true, ["CurrencyCode"] = "USD",
                ["Vendor"] = "MT4", ["ExecutionUrl"] = api.Store.Servers[0]["Uri"].ToString(), ["ExecutionOffset"] = 0, ["LinkType"] = 0
            });
            // Runs the queued start-up work so the first page is on display before the checks.
            AppOnDevice.Settle();

            Assert.Equal("MainActivity", AndroidDevice.TopActivity.GetType().Name);
            Assert.IsType<WelcomeView>(Display.CurrentPage);
            // Start-up also creates the primary notification channel.
            Assert.Contains(AndroidDevice.Notifications.Channels, c => c.Id == Strings.NotificationChannelPrimary_Id);

            var picker = On<Picker>(Display.CurrentPage).Single();
            // The country code is picked by its shown text; the entry then takes only the national
            // number.
            picker.SelectedIndex = picker.Items.IndexOf("United Kingdom (+44)");
            On<Entry>(Display.CurrentPage).Single().Text = "7700900301";
            Tap(Strings.WelcomeBackView_LogInButton);
            // Logging in shows a popup first; answering OK moves on to the code page.
            AppOnDevice.RunUntil(() => Display.Popup != null);
            Display.Answer(Strings.AlertMessage_OK);
            AppOnDevice.RunUntil(() => Display.CurrentPage is LoginVerifyCodeView);

            var code = api.Store.Locked(() => api.Store.Codes[api.Store.FindUser("+447700900301")["Id"].ToString()]);
            // Types each digit of the stored code into its own entry, pairing digits with the
            // page's entries in tree order; Zip stops at the shorter of the two.
            foreach (var (digit, box) in code.Zip(On<Entry>(Display.CurrentPage)))
                box.Text = digit.ToString();
            Tap(Strings.LoginVerifyCodeView_ConfirmButton);

            // Done once the page on display is a child of the main page.
            AppOnDevice.RunUntil(() => Display.CurrentPage?.Parent is MainView); // the main page shows its current tab
        }

        /// <summary>
        /// Depth-first walk of the logical tree: the element comes first when it is a T, then each
        /// child's matches in order; the null from a non-matching element is filtered out.
        /// </summary>
        static T[] On<T>(Element element) where T : Element =>
            ((IElementController)element).LogicalChildren.SelectMany(On<T>).Prepend(element as T).Where(e => e != null).ToArray();

        /// <summary>
        /// Throws unless exactly one visible button shows that text, then raises its click as a tap
        /// would.
        /// </summary>
        static void Tap(string text) =>
            ((IButtonController)On<Button>(Display.CurrentPage).Single(b => b.IsVisible && b.Text == text)).SendClicked();
    }
}
