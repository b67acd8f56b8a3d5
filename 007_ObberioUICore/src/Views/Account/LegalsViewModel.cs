using System.Windows.Input;
using MvvmHelpers.Commands;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Views.Account
{
    /// <summary>
    /// The legal documents: each link opens its page outside the app.
    /// </summary>
    public class LegalsViewModel : BaseViewModel
    {
        public LegalsViewModel()
        {
            UriCommand = new AsyncCommand<string>(uri => Launcher.TryOpenAsync(uri));
        }

        public ICommand UriCommand { get; }
    }
}
