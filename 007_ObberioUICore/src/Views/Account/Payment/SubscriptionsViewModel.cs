/*
 * Backs the subscriptions screen by loading the saved payment card and exposing masked card fields
 * and a flag for binding. Init starts the first load. Later appearances of the view reload, and
 * each reload replaces the previous subscription. Query results are applied on the synchronization
 * context that was current when the reload ran. The payment details command opens the billing
 * address screen, prefilled from the most recently received details.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Account.Payment
{
    public class SubscriptionsViewModel : BaseViewModel
    {
        /// <summary>
        /// Shown in every card field while no details have been received, or after the query emits
        /// null.
        /// </summary>
        private const string NoDetails = "--";
        /// <summary>
        /// A masked prefix shown in front of the real last four digits whenever details exist.
        /// </summary>
        private const string FirstTwelvePlaceholder = "**** **** ****";

        private string firstTwelve = NoDetails;
        private string lastFour = NoDetails;
        private string expires = NoDetails;
        private string fullName = NoDetails;

        private Command paymentDetailsCommand;
        private bool hasPaymentDetails;

        private readonly ISubscriptionPaymentDetailsQuery paymentDetailsQuery;
        private readonly ISettingsService settingsService;
        /// <summary>
        /// Holds the live query subscription so that a reload can dispose it before subscribing
        /// again, which keeps only one subscription active.
        /// </summary>
        private IDisposable _paymentDetailsSubject;
        /// <summary>
        /// The last value emitted by the query, possibly null. The billing address navigation reads
        /// its address fields from here.
        /// </summary>
        private PaymentDetails _paymentDetails;

        public SubscriptionsViewModel(
            ISubscriptionPaymentDetailsQuery paymentDetailsQuery,
            ISettingsService settingsService)
        {
            this.paymentDetailsQuery = paymentDetailsQuery;
            this.settingsService = settingsService;

            // The command's Task is awaited inside the lambda, so an exception escaping
            // OnPaymentDetails surfaces through this lambda.
            this.PaymentDetailsCommand = new Command(async () => await OnPaymentDetails());
        }

        public Command PaymentDetailsCommand
        {
            get => this.paymentDetailsCommand;
            set
            {
                if (Equals(this.paymentDetailsCommand, value))
                {
                    return;
                }

                this.paymentDetailsCommand = value;
                this.OnPropertyChanged(nameof(this.PaymentDetailsCommand));
            }
        }

        public string FirstTwelve
        {
            get => this.firstTwelve;
            set
            {
                // The ordinal comparison means setting an identical string raises no change
                // notification. The other string properties follow the same rule.
                if (string.Equals(this.firstTwelve, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.firstTwelve = value;
                this.OnPropertyChanged(nameof(this.FirstTwelve));
            }
        }

        public string LastFour
        {
            get => this.lastFour;
            set
            {
                if (string.Equals(this.lastFour, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.lastFour = value;
                this.OnPropertyChanged(nameof(this.LastFour));
            }
        }

        public string Expires
        {
            get => this.expires;
            set
            {
                if (string.Equals(this.expires, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.expires = value;
                this.OnPropertyChanged(nameof(this.Expires));
            }
        }

        public string FullName
        {
            get => this.fullName;
            set
            {
                if (string.Equals(this.fullName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.fullName = value;
                this.OnPropertyChanged(nameof(this.FullName));
            }
        }

        public bool HasPaymentDetails
        {
            get => this.hasPaymentDetails;
            set
            {
                if (this.hasPaymentDetails == value)
                {
                    return;
                }

                this.hasPaymentDetails = value;
                this.OnPropertyChanged(nameof(this.HasPaymentDetails));
            }
        }

        private async Task OnPaymentDetails()
        {
            // Ignores a second tap while navigation is in progress. The finally block clears the
            // flag even if navigation throws.
            if (this.IsBusy)
            {
                return;
            }

            this.IsBusy = true;

            try
            {
                // If no details have arrived yet, or the last emission was null, every address
                // field here is null.
                var navObj = new PaymentDetailsNavObj
                {
                    Address1 = this._paymentDetails?.Address1,
                    Address2 = this._paymentDetails?.Address2,
                    City = this._paymentDetails?.City,
                    CountryCode = this._paymentDetails?.CountryCode,
                    Postcode = this._paymentDetails?.Postcode,
                };
                await this.Show<BillingAddressViewModel>(navObj, true);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        public void Init()
        {
            this.RefreshData();
        }

        private int _loadedCount;

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The first appearance only increments the counter, because Init has already loaded
            // the data. For example, the count goes from 0 to 1 with no reload, then from 1 to 2
            // with a reload.
            if (_loadedCount++ > 0)
            {
                RefreshData();
            }
        }

        private void RefreshData()
        {
            _paymentDetailsSubject?.Dispose();

            // ObserveOn captures the context at the time of this call, so setters and
            // PropertyChanged run there rather than on the query's thread.
            _paymentDetailsSubject = paymentDetailsQuery.Get()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(PaymentDetails_OnNext, PaymentDetails_OnError);
        }

        private void PaymentDetails_OnNext(PaymentDetails details)
        {
            this._paymentDetails = details;

            // if returned null => no payment details available
            if (details == null)
            {
                this.LastFour = NoDetails;
                this.Expires = NoDetails;
                this.FullName = NoDetails;
                this.FirstTwelve = NoDetails;
                this.HasPaymentDetails = false;
                return;
            }

            // When the last four digits or the expiry are blank, the earlier displayed value is
            // kept rather than reset, which may be the placeholder or the value from a previous
            // emission.
            if (!string.IsNullOrWhiteSpace(details.LastFourDigits))
            {
                this.LastFour = details.LastFourDigits;
            }

            if (!string.IsNullOrWhiteSpace(details.ExpiryYear) &&
                !string.IsNullOrEmpty(details.ExpiryMonth))
            {
                // Joined as month, slash, year, exactly as the strings arrive, with no padding or
                // reformatting.
                this.Expires = details.ExpiryMonth + "/" + details.ExpiryYear;
            }

            // The name comes from the settings service, not from the card details, so it is shown
            // even if the details carry a different name.
            this.FullName = this.settingsService.GetFirstName() + " " + this.settingsService.GetLastName();

            this.FirstTwelve = FirstTwelvePlaceholder;

            this.HasPaymentDetails = true;
        }

        private void PaymentDetails_OnError(Exception ex)
        {
            // Errors are logged only. The displayed fields keep their last values, and the
            // subscription is not renewed until the next reload.
            ex.Log();
        }
    }

    /// <summary>
    /// Declares no members, so it only marks the element it is applied to.
    /// </summary>
    public class UpdatePaymentDetailsCloseTargetAttribute : Attribute
    {
    }
}
