/*
 * View model for the onboarding terms screen. The constructor builds five AsyncCommand instances,
 * and each one's can-execute check returns false while IsBusy is set. The agree command awaits
 * Show<RegisterViewModel>(). Each of the other four reads a URI string from the localized
 * Resources, parses it as absolute and passes it to the Xamarin.Essentials Launcher, or returns
 * silently if parsing fails. IsWhiteLabel and HasWhiteLabelTerms are computed on every read, from
 * app settings and from resources.
 */
namespace Obberio.UI.Core.Views.Onboarding
{
    using MvvmHelpers.Commands;
    using Obberio.UI.Core.Resx;
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Essentials;

    public class TermsAndConditionViewModel : BaseViewModel
    {
        private ICommand managedByEntityCommand;
        private ICommand agreeAndContinueCommand;
        private ICommand managedByPrivacyPolicyCommand;
        private ICommand managedByTermsCommand;
        private ICommand termsCommand;

        public ICommand ManagedByEntityCommand
        {
            get => managedByEntityCommand;
            set
            {
                // Equals on two ICommand references compares identity unless the command overrides
                // it. Reassigning the same instance returns early, so PropertyChanged is not
                // raised.
                if (Equals(managedByEntityCommand, value))
                {
                    return;
                }

                managedByEntityCommand = value;
                OnPropertyChanged(nameof(ManagedByEntityCommand));
            }
        }

        public ICommand AgreeAndContinueCommand
        {
            get => agreeAndContinueCommand;
            set
            {
                if (Equals(agreeAndContinueCommand, value))
                {
                    return;
                }

                agreeAndContinueCommand = value;
                OnPropertyChanged(nameof(AgreeAndContinueCommand));
            }
        }

        public ICommand ManagedByPrivacyPolicyCommand
        {
            get => managedByPrivacyPolicyCommand;
            set
            {
                if (Equals(managedByPrivacyPolicyCommand, value))
                {
                    return;
                }

                managedByPrivacyPolicyCommand = value;
                OnPropertyChanged(nameof(ManagedByPrivacyPolicyCommand));
            }
        }

        public ICommand ManagedByTermsCommand
        {
            get => managedByTermsCommand;
            set
            {
                if (Equals(managedByTermsCommand, value))
                {
                    return;
                }

                managedByTermsCommand = value;
                OnPropertyChanged(nameof(ManagedByTermsCommand));
            }
        }

        public ICommand TermsCommand
        {
            get => termsCommand;
            set
            {
                if (Equals(termsCommand, value))
                {
                    return;
                }

                termsCommand = value;
                OnPropertyChanged(nameof(TermsCommand));
            }
        }

        /// <summary>
        /// This value is read from AppConfig on every access, and no change notification is ever
        /// raised for it.
        /// </summary>
        public bool IsWhiteLabel
        {
            get
            {
                return AppConfig.Settings.IsWhiteLabel;
            }
        }

        public bool HasWhiteLabelTerms
        {
            get
            {
                // This is true for any non-empty string, even one that is not an absolute URI. In
                // that case TermsCommand still does nothing.
                return !string.IsNullOrEmpty(Resources.TermsView_Policy_WhiteLabelTermsConditionsUri);
            }
        }

        public TermsAndConditionViewModel()
        {
            // Every guard ignores its parameter and only checks IsBusy, so all five commands are
            // enabled or disabled together.
            this.AgreeAndContinueCommand = new AsyncCommand(OnAgreeAndContinueCommand, _ => !IsBusy);
            this.ManagedByEntityCommand = new AsyncCommand(OnManagedByEntityCommand, _ => !IsBusy);
            this.ManagedByPrivacyPolicyCommand = new AsyncCommand(OnManagedByPrivacyPolicyCommand, _ => !IsBusy);
            this.ManagedByTermsCommand = new AsyncCommand(OnManagedByTermsCommand, _ => !IsBusy);
            this.TermsCommand = new AsyncCommand(OnTermsCommand, _ => !IsBusy);
        }

        private async Task OnAgreeAndContinueCommand()
        {
            await this.Show<RegisterViewModel>();
        }

        private async Task OnManagedByPrivacyPolicyCommand()
        {
            // With UriKind.Absolute, TryCreate rejects null, empty and relative strings such as
            // "privacy.html". The handler then returns without any feedback.
            if (!Uri.TryCreate(Resources.TermsView_ManagedByPrivacyPolicyUri, UriKind.Absolute, out var uri))
            {
                return;
            }

            // TryOpenAsync reports whether the launch succeeded, but the result is discarded here.
            await Launcher.TryOpenAsync(uri);
        }

        private async Task OnManagedByTermsCommand()
        {
            if (!Uri.TryCreate(Resources.TermsView_ManagedByTermsConditionsUri, UriKind.Absolute, out var uri))
            {
                return;
            }

            await Launcher.TryOpenAsync(uri);
        }

        private async Task OnTermsCommand()
        {
            // This reads the same resource that HasWhiteLabelTerms tests.
            if (!Uri.TryCreate(Resources.TermsView_Policy_WhiteLabelTermsConditionsUri, UriKind.Absolute, out var uri))
            {
                return;
            }

            await Launcher.TryOpenAsync(uri);
        }

        private async Task OnManagedByEntityCommand()
        {
            // This follows the same parse-then-launch pattern as the other link handlers.
            if (!Uri.TryCreate(Resources.TermsView_ManagedByEntityUri, UriKind.Absolute, out var uri))
            {
                return;
            }

            await Launcher.TryOpenAsync(uri);
        }
    }
}
