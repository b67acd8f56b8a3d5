using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Obberio.Domain.Analytics;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Analytics;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Services;
using ObberioApi;
using Unity;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

// The app's container, settings cache and Application.Current are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The backend stand-in started in-process on a free loopback port with the app's settings
    /// pointed at it, and the app started on an empty settings cache. Alerts are answered with
    /// their cancel button and their titles kept.
    /// </summary>
    public sealed class ScreenHost : IAsyncDisposable
    {
        private readonly WebApplication server;

        public ScreenHost()
        {
            HeadlessPlatform.Install();
            server = Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
            server.StartAsync().GetAwaiter().GetResult();
            AppConfig.Settings.ApiUrl = server.Urls.First() + "/";
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, args) =>
            {
                Alerts.Add(args.Title);
                args.SetResult(false);
            });
            Registrations.Start("Obberio");
            BlobCache.Secure.InvalidateAll().Wait();
            new ContainerService().Clear();
        }

        public Store Store => server.Services.GetRequiredService<Store>();

        public List<string> Alerts { get; } = new List<string>();

        public App App { get; private set; }

        /// <summary>
        /// Starts (or restarts) the app as the platform does: the core registrations and the
        /// event logger that the platform's bootstrapper adds.
        /// </summary>
        public App Start()
        {
            new ContainerService().Clear();
            App = new App(new ContainerService(() =>
            {
                UnityIOC.Configure();
                CoreBootstrapper.Bootstrap(UnityIOC.Container);
                UnityIOC.Container.RegisterType<IEventLogger, EventLogger>();
            }));
            App.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    App.MainPage.IsPlatformEnabled = true;
                }
            };
            App.MainPage.IsPlatformEnabled = true;
            return App;
        }

        public T Resolve<T>() => UnityIOC.Container.Resolve<T>();

        /// <summary>
        /// The page on top: the current page of the top modal's navigation, else of the main page.
        /// </summary>
        public Page Current
        {
            get
            {
                var top = App.MainPage.Navigation.ModalStack.LastOrDefault() ?? App.MainPage;
                return top is NavigationPage navigationPage ? navigationPage.CurrentPage : top;
            }
        }

        public TViewModel Screen<TViewModel>() => (TViewModel)Current.BindingContext;

        /// <summary>
        /// Waits for a tapped command's work to show (commands run on their own).
        /// </summary>
        public static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 300 && !condition(); i++)
            {
                await Task.Delay(50);
            }

            Assert.True(condition());
        }

        public Task UntilShown<TView>() => Until(() => Current is TView);

        /// <summary>
        /// The SMS code the server sent to the number, read as the user reads the text message.
        /// </summary>
        public string CodeFor(string mobile) => Store.Locked(() =>
            Store.Codes.GetValueOrDefault(Store.FindUser(mobile)?["Id"]?.ToString() ?? ""));

        /// <summary>
        /// A user that signed up earlier.
        /// </summary>
        public async Task Register(string firstName, string mobile)
        {
            using var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
            (await http.PostAsJsonAsync("api/account/register", new { FirstName = firstName, LastName = "Test", Mobile = mobile })).EnsureSuccessStatusCode();
        }

        public async ValueTask DisposeAsync()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            new ContainerService().Clear();
            BlobCache.Secure.InvalidateAll().Wait();
            await server.DisposeAsync();
        }
    }
}
