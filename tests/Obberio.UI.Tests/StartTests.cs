using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Obberio.Infrastructure;
using Obberio.Infrastructure.IOC;
using ObberioApi;
using Unity;
using Xunit;

// The app's main queue, its container and its settings are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obberio.UI.Tests;

public class StartTests
{
    /// <summary>
    /// The iOS head starts as the phone starts it (Program.Main, UIApplication.Main with AppDelegate): on a
    /// fresh install the first page is the hosted sign-in form; the phone number and the SMS code sign the
    /// user in, the user's profile is stored and the shell becomes the root page, with its tabs; a deep link
    /// then opens another user's profile.
    /// </summary>
    [Fact]
    public async Task AFreshInstallStartsAtSignInAndTheSmsCodeOpensTheShell()
    {
        await using var server = Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        var uri = new Uri(server.Urls.First() + "/");
        AppConfig.Settings.ApiUrl = uri.ToString();
        AppConfig.Settings.IdentityAuthorityUrl = uri.ToString().TrimEnd('/');
        var store = server.Services.GetRequiredService<Store>();

        using var http = new HttpClient { BaseAddress = uri };
        const string mobile = "+447700900456";
        (await http.PostAsJsonAsync("api/account/register", new { FirstName = "Sam", LastName = "Start", Mobile = mobile })).EnsureSuccessStatusCode();

        var input = new Keyboard();
        var screen = new PrintedScreen();
        var console = (Console.In, Console.Out, Console.Error);
        Console.SetIn(input);
        Console.SetOut(screen.Out);
        Console.SetError(Console.Out);
        var phone = new Thread(() => typeof(App).Assembly.EntryPoint!.Invoke(null, new object[] { Array.Empty<string>() })) { IsBackground = true };
        try
        {
            phone.Start();
            await Until(screen, () => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Entry>().Any(e => e.Placeholder == "username") == true);

            (await http.PostAsJsonAsync("api/account/verificationcode", new { Username = mobile })).EnsureSuccessStatusCode();
            var userId = await http.GetFromJsonAsync<string>($"api/account/id?username={Uri.EscapeDataString(mobile)}");
            input.Type($"type username {mobile}");
            input.Type($"type code {store.Locked(() => store.Codes[userId])}");
            input.Type("tap Log in");

            await Until(screen, () => (MauiUIApplicationDelegate.Current.Window as Window)?.Page is AppShellView);
            Assert.Equal(userId, UnityIOC.Container.Resolve<IUserSettings>().GetUserId());
            Assert.True(UnityIOC.Container.Resolve<IUserSettings>().GetProfileId() > 0);

            // With no broker account linked the shell shows the discover and account tabs; the account tab
            // shows the name the API holds for the user.
            var tabs = ((IShellItemController)((Shell)((Window)MauiUIApplicationDelegate.Current.Window).Page).CurrentItem).GetItems().ToList();
            Assert.Equal(new[] { "discover", "account" }, tabs.Select(t => t.CurrentItem.Route));
            input.Type($"tab {tabs[1].Title}");
            await Until(screen, () => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Label>().Any(l => l.Text == "Sam Start") == true);

            // A deep link to another user's profile (an AppsFlyer OneLink URL opened on the phone) opens the
            // profile page on that user.
            (await http.PostAsJsonAsync("api/account/register", new { FirstName = "Bea", LastName = "Bright", Mobile = "+447700900231" })).EnsureSuccessStatusCode();
            var otherId = await http.GetFromJsonAsync<string>("api/account/id?username=%2B447700900231");
            input.Type($"open https://obberio.onelink.me/x?deep_link_value=user&deep_link_sub1={otherId}");
            await Until(screen, () => Microsoft.Maui.Screen.CurrentPage is Views.Profile.ProfileView { BindingContext: Core.Views.Profile.ProfileViewModel profile }
                && Guid.Parse(profile.UserId) == Guid.Parse(otherId));
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            Console.SetIn(console.In);
            Console.SetOut(console.Out);
            Console.SetError(console.Error);
        }
    }

    /// <summary>Waits up to 30 s for the condition; on failure the message is what the phone printed.</summary>
    internal static async Task Until(StringWriter screen, Func<bool> condition)
    {
        for (var i = 0; i < 300 && !condition(); i++)
            await Task.Delay(100);
        Assert.True(condition(), screen.ToString());
    }

    /// <summary>Standard input of the phone: the lines typed by the test, read as they come.</summary>
    internal sealed class Keyboard : TextReader
    {
        private readonly BlockingCollection<string> lines = new();

        public void Type(string line) => lines.Add(line);

        public override string ReadLine() => lines.Take();
    }

    /// <summary>The phone's screen: printed through <see cref="Out"/> by the phone's threads and read whole by the test under the same lock.</summary>
    internal sealed class PrintedScreen : StringWriter
    {
        private TextWriter synchronized;

        public TextWriter Out => synchronized ??= TextWriter.Synchronized(this);

        public override string ToString()
        {
            lock (Out)
                return base.ToString();
        }
    }
}
