using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Akavache;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Services;
using ObberioApi;
using Unity;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The backend stand-in started in-process on a free loopback port with the app's settings
    /// pointed at it, and the app run on a main thread of its own (as a device's UI thread, with
    /// its synchronization context) on a cache file of its own, kept across restarts. A page is
    /// told it appears once it is on top, as the platform tells it. Alerts are answered with
    /// their cancel button (or accept, if set) and their titles kept.
    /// </summary>
    public sealed class ScreenHost : IAsyncDisposable
    {
        private readonly WebApplication server;
        private readonly MainThread main = new MainThread();

        public ScreenHost()
        {
            HeadlessPlatform.Install();
            server = Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
            server.StartAsync().GetAwaiter().GetResult();
            AppConfig.Settings.ApiUrl = server.Urls.First() + "/";
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, args) =>
            {
                Alerts.Add(args.Title);
                AlertMessages.Add(args.Message);
                args.SetResult(AcceptAlerts);
            });
            BlobCache.Secure = new FileBlobCache(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "secret.blob"));
        }

        public Store Store => server.Services.GetRequiredService<Store>();

        public List<string> Alerts { get; } = new List<string>();

        public List<string> AlertMessages { get; } = new List<string>();

        /// <summary>
        /// Answers alerts with their accept button (Yes) instead of cancel.
        /// </summary>
        public bool AcceptAlerts { get; set; }

        public App App { get; private set; }

        /// <summary>
        /// Starts (or restarts) the app on the core registrations.
        /// </summary>
        public Task Start() => OnMain(() =>
        {
            new ContainerService().Clear();
            App = new App(new ContainerService());
            App.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    App.MainPage.IsPlatformEnabled = true;
                    // A new main page gets a platform of its own, as on a device: the modal pages over the old one go.
                    while (App.MainPage.Navigation.ModalStack.Count > 0)
                    {
                        App.MainPage.Navigation.PopModalAsync(false);
                    }
                }
            };
            App.MainPage.IsPlatformEnabled = true;
        });

        /// <summary>
        /// Runs a user's action (a tap, typing) on the main thread.
        /// </summary>
        public Task OnMain(Action action) => main.Run(action);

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
        /// Waits for a tapped command's work to show (commands run on their own); an exception
        /// that escaped to the main thread fails the wait.
        /// </summary>
        public async Task Until(Func<bool> condition)
        {
            // The condition reads the app's state on the main thread, where the app changes it.
            var met = false;
            for (var i = 0; i < 300 && main.Error == null; i++)
            {
                await OnMain(() => met = condition());
                if (met)
                {
                    break;
                }

                await Task.Delay(50);
            }

            Assert.Null(main.Error);
            Assert.True(met, $"On {Current?.GetType().Name}, alerts: {string.Join(", ", Alerts)}");
        }

        public async Task UntilShown<TView>() where TView : Page
        {
            await Until(() => Current is TView);
            await OnMain(() => Current.SendAppearing());
        }

        /// <summary>
        /// The SMS code the server sent to the number, read as the user reads the text message.
        /// </summary>
        public string CodeFor(string mobile) => Store.Locked(() =>
            Store.Codes.GetValueOrDefault(Store.FindUser(mobile)?["Id"]?.ToString() ?? ""));

        /// <summary>
        /// A user that signed up earlier, and so holds the MT4 demo account sign-up assigns.
        /// </summary>
        public async Task Register(string firstName, string mobile)
        {
            using var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
            (await http.PostAsJsonAsync("api/account/register", new { FirstName = firstName, LastName = "Test", Mobile = mobile })).EnsureSuccessStatusCode();
            Store.Locked(() => Store.ExecutionAccounts[Store.FindUser(mobile)["Id"].ToString()] = new System.Text.Json.Nodes.JsonObject
            {
                ["AccountId"] = Store.DemoLogin, ["AccountType"] = 2, ["Username"] = Store.DemoLogin, ["Password"] = Store.DemoPassword,
                ["ExecutionProvider"] = Store.Servers[0]["ServerCode"].ToString(), ["IsDemo"] = true, ["CurrencyCode"] = "USD",
                ["Vendor"] = "MT4", ["ExecutionUrl"] = Store.Servers[0]["Uri"].ToString(), ["ExecutionOffset"] = 0, ["LinkType"] = 0
            });
        }

        /// <summary>
        /// A user that signed up earlier logs in from the welcome screen with the texted code.
        /// </summary>
        public async Task LogIn(string firstName, string mobile)
        {
            await Register(firstName, "+44" + mobile);
            await Start();
            var welcome = Screen<Views.WelcomeViewModel>();
            await OnMain(() =>
            {
                welcome.PhoneNumber.SelectedCountry = welcome.PhoneNumber.Countries.First(c => c.IsoCode == "GB");
                welcome.PhoneNumber.MobileNumber = mobile;
                welcome.LoginCommand.Execute(null);
            });
            await UntilShown<Views.OnBoarding.LoginVerifyCodeView>();
            var verify = Screen<Views.OnBoarding.LoginVerifyCodeViewModel>();
            await OnMain(() =>
            {
                verify.VerificationCode = CodeFor("+44" + mobile);
                verify.VerifyCommand.Execute(null);
            });
            await UntilShown<Views.MainView>();
        }

        public async ValueTask DisposeAsync()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            // The linked trading account's services stop with the app, as on logging out.
            if (UnityIOC.Container?.IsRegistered<Obberio.Infrastructure.Execution.IExecutionServiceManager>() == true)
            {
                await UnityIOC.Container.Resolve<Obberio.Infrastructure.Execution.IExecutionServiceManager>().Stop();
            }

            await OnMain(() => new ContainerService().Clear());
            main.Dispose();
            await server.DisposeAsync();
        }

        /// <summary>
        /// One thread that runs posted work in order, with itself as the synchronization context.
        /// </summary>
        private sealed class MainThread : SynchronizationContext, IDisposable
        {
            private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

            public MainThread()
            {
                new Thread(() =>
                {
                    SetSynchronizationContext(this);
                    foreach (var work in queue.GetConsumingEnumerable())
                    {
                        try
                        {
                            work();
                        }
                        catch (Exception e)
                        {
                            Error ??= e;
                        }
                    }
                }) { IsBackground = true }.Start();
            }

            public Exception Error { get; private set; }

            public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                var done = Run(() => d(state));
                if (!done.IsCanceled)
                {
                    done.Wait();
                }
            }

            /// <summary>
            /// Runs the action on the thread; once the host is disposed it does not run and the
            /// task is cancelled.
            /// </summary>
            public Task Run(Action action)
            {
                var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
                if (!Enqueue(() =>
                {
                    try
                    {
                        action();
                        done.SetResult();
                    }
                    catch (Exception e)
                    {
                        done.SetException(e);
                    }
                }))
                {
                    done.SetCanceled();
                }

                return done.Task;
            }

            public void Dispose() => queue.CompleteAdding();

            /// <summary>
            /// Late work (a timer, an HTTP answer) that the app posts once the host is disposed is
            /// dropped: the test is over and its app gone.
            /// </summary>
            private bool Enqueue(Action work)
            {
                try
                {
                    queue.Add(work);
                    return true;
                }
                catch (InvalidOperationException) when (queue.IsAddingCompleted)
                {
                    return false;
                }
            }
        }
    }
}
