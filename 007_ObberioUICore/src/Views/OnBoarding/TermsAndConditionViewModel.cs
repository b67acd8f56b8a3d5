/*
 * Backs an onboarding terms screen with five bindable commands. Each command wraps an async
 * handler. One handler moves on to account creation. The other four open an external link taken
 * from localized resources. Each link handler parses its resource string as an absolute URI and
 * passes it to the Xamarin.Essentials launcher, and it does nothing when parsing fails. Two
 * read-only flags expose app configuration and whether a white-label terms link is set.
 */
using MvvmHelpers.Commands;
using Obberio.UI.Core.Resx;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class TermsAndConditionViewModel : BaseViewModel
    {
        /// <summary>
        /// Every command property follows the same pattern. The setter compares with Object.Equals,
        /// which tolerates null on either side, and raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        private System.Windows.Input.ICommand _managedByEntityCommand;
        public System.Windows.Input.ICommand ManagedByEntityCommand
        {
            get => _managedByEntityCommand;
            set
            {
                if (System.Object.Equals(_managedByEntityCommand, value))
                    return;
                _managedByEntityCommand = value;
                OnPropertyChanged(nameof(ManagedByEntityCommand));
            }
        }

        private System.Windows.Input.ICommand _agreeAndContinueCommand;
        public System.Windows.Input.ICommand AgreeAndContinueCommand
        {
            get => _agreeAndContinueCommand;
            set
            {
                if (System.Object.Equals(_agreeAndContinueCommand, value))
                    return;
                _agreeAndContinueCommand = value;
                OnPropertyChanged(nameof(AgreeAndContinueCommand));
            }
        }

        private System.Windows.Input.ICommand _managedByPrivacyPolicyCommand;
        public System.Windows.Input.ICommand ManagedByPrivacyPolicyCommand
        {
            get => _managedByPrivacyPolicyCommand;
            set
            {
                if (System.Object.Equals(_managedByPrivacyPolicyCommand, value))
                    return;
                _managedByPrivacyPolicyCommand = value;
                OnPropertyChanged(nameof(ManagedByPrivacyPolicyCommand));
            }
        }

        private System.Windows.Input.ICommand _managedByTermsCommand;
        public System.Windows.Input.ICommand ManagedByTermsCommand
        {
            get => _managedByTermsCommand;
            set
            {
                if (System.Object.Equals(_managedByTermsCommand, value))
                    return;
                _managedByTermsCommand = value;
                OnPropertyChanged(nameof(ManagedByTermsCommand));
            }
        }

        private System.Windows.Input.ICommand _termsCommand;
        public System.Windows.Input.ICommand TermsCommand
        {
            get => _termsCommand;
            set
            {
                if (System.Object.Equals(_termsCommand, value))
                    return;
                _termsCommand = value;
                OnPropertyChanged(nameof(TermsCommand));
            }
        }

        /// <summary>
        /// Expression-bodied, so AppConfig.Settings is read on each get. No change notification is
        /// raised for it.
        /// </summary>
        public bool IsWhiteLabel => AppConfig.Settings.IsWhiteLabel;

        /// <summary>
        /// This only checks that the resource string has characters, not that it parses as an
        /// absolute URI. So OnTermsCommand can still do nothing while this is true.
        /// </summary>
        public bool HasWhiteLabelTerms => !string.IsNullOrEmpty(Resources.TermsView_Policy_WhiteLabelTermsConditionsUri);

        /// <summary>
        /// Commands are created once here. Because the setters are public, a caller may replace
        /// them later, and bindings are notified.
        /// </summary>
        public TermsAndConditionViewModel()
        {
            AgreeAndContinueCommand = new AsyncCommand(OnAgreeAndContinueCommand);
            ManagedByEntityCommand = new AsyncCommand(OnManagedByEntityCommand);
            ManagedByPrivacyPolicyCommand = new AsyncCommand(OnManagedByPrivacyPolicyCommand);
            ManagedByTermsCommand = new AsyncCommand(OnManagedByTermsCommand);
            TermsCommand = new AsyncCommand(OnTermsCommand);
        }

        /// <summary>
        /// No check or state change happens before awaiting Show for CreateAccountViewModel.
        /// </summary>
        private async Task OnAgreeAndContinueCommand() => await this.Show<CreateAccountViewModel>();

        private async Task OnManagedByPrivacyPolicyCommand()
        {
            // UriKind.Absolute rejects relative or malformed text, for example a bare "terms.html"
            // with no scheme. The handler then returns without any feedback.
            if (!Uri.TryCreate(Resources.TermsView_ManagedByPrivacyPolicyUri, UriKind.Absolute, out var uri))
                return;

            // The bool from TryOpenAsync is not inspected. If no app can open the link, the user
            // sees nothing.
            await Launcher.TryOpenAsync(uri);
        }

        private async Task OnManagedByTermsCommand()
        {
            if (!Uri.TryCreate(Resources.TermsView_ManagedByTermsConditionsUri, UriKind.Absolute, out var uri))
                return;

            await Launcher.TryOpenAsync(uri);
        }

        private async Task OnTermsCommand()
        {
            // Reads the same resource that HasWhiteLabelTerms checks.
            if (!Uri.TryCreate(Resources.TermsView_Policy_WhiteLabelTermsConditionsUri, UriKind.Absolute, out var uri))
                return;

            await Launcher.TryOpenAsync(uri);
        }

        private async Task OnManagedByEntityCommand()
        {
            if (!Uri.TryCreate(Resources.TermsView_ManagedByEntityUri, UriKind.Absolute, out var uri))
                return;

            await Launcher.TryOpenAsync(uri);
        }
    }
}
