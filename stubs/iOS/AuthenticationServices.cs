// Stand-in for iOS's ASWebAuthenticationSession behind MAUI's WebAuthenticator: instead of Safari, a
// sign-in page on the screen with the hosted form's fields (username and code). "Log in" sends them to the
// authorize URL; the redirect to the app's callback URL completes the sign-in, as the real browser does.
// A URL that redirects to the callback at once (sign-out) completes without showing the page.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Controls;

namespace AuthenticationServices
{
    public class ASWebAuthenticationSession : IWebAuthenticator
    {
        public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions webAuthenticatorOptions)
            => AuthenticateAsync(webAuthenticatorOptions, CancellationToken.None);

        public async Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options, CancellationToken cancellationToken)
        {
            // A page that sends the browser straight back to the app (a sign-out, a remembered sign-in) shows nothing.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var location = (await http.GetAsync(options.Url, cancellationToken)).Headers.Location?.ToString();
                if (location != null && location.StartsWith(options.CallbackUrl.ToString(), StringComparison.OrdinalIgnoreCase))
                    return new WebAuthenticatorResult(new Uri(location));
            }

            var result = new TaskCompletionSource<WebAuthenticatorResult>();
            var navigation = Application.Current.Windows[0].Page.Navigation;
            var username = new Entry { Placeholder = "username" };
            var code = new Entry { Placeholder = "code" };
            var message = new Label();
            var logIn = new Button { Text = "Log in" };
            var cancel = new Button { Text = "Cancel" };
            var page = new ContentPage { Title = options.Url.Host, Content = new VerticalStackLayout { Children = { username, code, logIn, cancel, message } } };

            logIn.Clicked += async (_, _) =>
            {
                var url = $"{options.Url}&username={Uri.EscapeDataString(username.Text ?? string.Empty)}&code={Uri.EscapeDataString(code.Text ?? string.Empty)}";
                using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
                var response = await http.GetAsync(url, cancellationToken);
                var location = response.Headers.Location?.ToString();
                if (location != null && location.StartsWith(options.CallbackUrl.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    await navigation.PopModalAsync(false);
                    result.TrySetResult(new WebAuthenticatorResult(new Uri(location)));
                }
                else
                    message.Text = System.Text.RegularExpressions.Regex.Replace(await response.Content.ReadAsStringAsync(), "<[^>]+>", " ").Trim();
            };
            cancel.Clicked += async (_, _) =>
            {
                await navigation.PopModalAsync(false);
                result.TrySetCanceled();
            };
            await navigation.PushModalAsync(page, false);
            return await result.Task;
        }

        public static void Install()
            => typeof(WebAuthenticator).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)?.Invoke(null, new object[] { new ASWebAuthenticationSession() });
    }
}
