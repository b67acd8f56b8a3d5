using Obberio.Domain;
using Obberio.Domain.IOC;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views;
using Xamarin.Forms;

namespace Obberio.UI.Core
{
    /// <summary>
    /// The application: its colours, fonts and styles, and the first page.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Starts on the core registrations alone.
        /// </summary>
        public App()
            : this(new ContainerService())
        {
        }

        /// <summary>
        /// Starts on the given container service, which Init fills (a platform's bootstrapper).
        /// </summary>
        public App(IContainerService containerService)
        {
            InitializeComponent();
            containerService.Init();
            Init(containerService);
        }

        /// <summary>
        /// Shows the first page from a (re)built container: the main page for a signed-in user,
        /// else the welcome screen.
        /// </summary>
        public static void Init(IContainerService containerService)
        {
            var settingsService = containerService.Resolve<ISettingsService>();
            if (string.IsNullOrEmpty(settingsService.GetCurrentUserId()))
            {
                var welcomeView = containerService.Resolve<IViewFactory>().GetPage<WelcomeViewModel>();
                Current.MainPage = new NavigationPage(welcomeView);
                return;
            }

            containerService.Resolve<INavigationService>().ShowMainPage();
        }
    }
}
