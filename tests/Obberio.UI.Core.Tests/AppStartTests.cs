/*
 * Starts the app in-process on a headless Xamarin.Forms platform and checks the first screens, the
 * resource strings, navigation, and the app's start-up after its container is rebuilt. StartApp
 * clears the static container and points the secure cache at a new temporary file. It then builds
 * the app on a ContainerService whose callback runs the core bootstrapper plus two local
 * registrations. Tests reach services through UnityIOC.Container or the returned ContainerService,
 * so every test must call StartApp before it resolves anything.
 */
using System;
using System.IO;
using Akavache;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.OnBoarding;
using Unity;
using Xamarin.Forms;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    public class AppStartTests
    {
        /// <summary>
        /// Runs before each test, because xunit creates a new instance of this class for every
        /// test.
        /// </summary>
        public AppStartTests()
        {
            HeadlessPlatform.Install();
        }

        /// <summary>
        /// The core registrations plus the two services the backend part brings (environment and
        /// HTTP client factory), which the welcome screen's view models take.
        /// </summary>
        internal static App StartApp() => StartApp(out _);

        /// <summary>
        /// Also hands out the ContainerService, so a test can resolve settings from it and rebuild
        /// the container later.
        /// </summary>
        private static App StartApp(out ContainerService containerService)
        {
            // A fresh cache file and container, so no earlier run's settings (a signed-in user)
            // or registrations carry over.
            UnityIOC.Container = null;
            // A random directory name gives each call its own cache file.
            BlobCache.Secure = new FileBlobCache(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "secret.blob"));
            // The callback holds every registration, so a later Clear and Init run the same
            // registrations again.
            containerService = new ContainerService(() =>
            {
                UnityIOC.Configure();
                CoreBootstrapper.Bootstrap(UnityIOC.Container);
                UnityIOC.Container.RegisterType<IEnvironmentManager, PlainEnvironmentManager>();
                UnityIOC.Container.RegisterInstance<IObberioHttpClientFactory>(new LocalHttpClientFactory());
            });
            // The new App takes the container service and sets its main page from it.
            return new App(containerService);
        }

        [Fact]
        public void App_ShowsWelcomeViewWithItsStrings()
        {
            var app = StartApp();

            var navigationPage = Assert.IsType<NavigationPage>(app.MainPage);
            var welcome = Assert.IsType<WelcomeView>(navigationPage.CurrentPage);
            Assert.IsType<WelcomeViewModel>(welcome.BindingContext);
            // Collects the text of every button in the welcome page's logical tree.
            var buttons = Descendants(welcome).OfType<Button>().Select(b => b.Text).ToList();
            Assert.Contains("Create Account", buttons);
            Assert.Contains("WelcomeBackView_LogInButton", buttons);
        }

        /// <summary>
        /// The neutral strings carry each key's own text, with an ampersand or apostrophe as such.
        /// </summary>
        [Fact]
        public void Strings_AreTheKeysOwnTextsUnescaped()
        {
            Assert.Equal("Are you sure you want to edit copy settings?", Obberio.UI.Core.Resx.Resources.EditCopy_Confirmation_Text);
            Assert.Equal("Realised P&L (Closed Positions)", Obberio.UI.Core.Resx.Resources.AvailableFundsView_ProfitDescription);
            Assert.Equal("Don't have a {0} account?", Obberio.UI.Core.Resx.Resources.AccountProfileView_BrokerSignUp);
        }

        [Fact]
        public async Task NavigationService_ShowsSecondPageAndGoesBack()
        {
            var app = StartApp();
            var navigationPage = (NavigationPage)app.MainPage;
            // The container is resolved after StartApp, which has replaced UnityIOC.Container.
            var navigationService = UnityIOC.Container.Resolve<INavigationService>();

            // Show pushes the page for the view model onto the navigation page, and Close pops it
            // again.
            await navigationService.Show<TermsAndConditionViewModel>();
            Assert.IsType<TermsAndConditionView>(navigationPage.CurrentPage);
            Assert.IsType<TermsAndConditionViewModel>(navigationPage.CurrentPage.BindingContext);

            await navigationService.Close();
            Assert.IsType<WelcomeView>(navigationPage.CurrentPage);
        }

        /// <summary>
        /// What the account commands do after switching the trading account (here to the MT4 demo
        /// account): a rebuilt container, and for the signed-in user the main page.
        /// </summary>
        [Fact]
        public async Task AppInit_AfterRebuild_ShowsMainPageForSignedInUser()
        {
            var app = StartApp(out var containerService);
            var firstContainer = UnityIOC.Container;
            var settings = containerService.Resolve<Obberio.Domain.ISettingsService>();
            // A current user id and a linked MT4 account are written into the settings before the
            // rebuild, so the restarted app treats the user as signed in.
            settings.SetCurrentUserId("user-1");
            settings.SetExecutionProvider("MT4Demo");
            settings.SetExecutionVendor("MT4");
            settings.SetExecutionUrl("127.0.0.1:443");
            await settings.SetExecutionAccountUsername("50001");
            await settings.SetExecutionAccountPassword("demo123");

            // The commands run on the UI thread, whose context the main page's screens observe on.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
            // The order matters: the old container is cleared, a new one is built, and only then
            // is the app started again on it.
            containerService.Clear();
            containerService.Init();
            App.Init(containerService);

            // The container after the rebuild must be a different object from the first one.
            Assert.NotSame(firstContainer, UnityIOC.Container);
            var navigationPage = Assert.IsType<NavigationPage>(app.MainPage);
            Assert.IsType<MainView>(navigationPage.CurrentPage);
            Assert.IsType<MainViewModel>(navigationPage.CurrentPage.BindingContext);
            // Stops the execution service manager taken from the rebuilt container before the test
            // ends.
            await containerService.Resolve<Obberio.Infrastructure.Execution.IExecutionServiceManager>().Stop();
        }

        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Takes no account of an environment: setting one does nothing, and numbers are returned
        /// unchanged.
        /// </summary>
        private class PlainEnvironmentManager : IEnvironmentManager
        {
            public void SetEnvironment(string phoneNumber)
            {
            }

            public string StripEnvironment(string phoneNumber) => phoneNumber;
        }

        /// <summary>
        /// Each client it creates has a fixed loopback base address; Dispose has nothing to
        /// release.
        /// </summary>
        private class LocalHttpClientFactory : IObberioHttpClientFactory
        {
            public HttpClient Create() => new HttpClient { BaseAddress = new Uri("http://127.0.0.1:9/") };

            public void Dispose()
            {
            }
        }
    }
}
