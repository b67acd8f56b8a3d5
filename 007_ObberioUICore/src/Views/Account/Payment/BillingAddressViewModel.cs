/*
 * Collects a billing address for the payment flow, filling its bindable fields from a
 * PaymentDetailsNavObj and writing them back before moving on to card details. Init must run
 * before OnBottomButton, because both use the stored nav object. The country is shown to the user
 * as a name but stored as an ISO code, converted through ICountryLookupService in each direction.
 * The bottom button checks the fields with BillingAddressViewModelValidator and, on failure, shows
 * every error in one alert instead of navigating.
 */
using FluentValidation;
using FluentValidation.Results;
using Obberio.Domain;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Account.Payment
{
    public class BillingAddressViewModel : BaseBottomButtonViewModel
    {
        private string _address1;
        private string _address2;
        private string _city;
        private string _postcode;
        private string _country;

        public string Address1
        {
            get => _address1;
            set => SetProperty(ref _address1, value);
        }

        public string Address2
        {
            get => _address2;
            set => SetProperty(ref _address2, value);
        }

        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }

        public string Postcode
        {
            get => _postcode;
            set => SetProperty(ref _postcode, value);
        }

        public string Country
        {
            get => _country;
            set => SetProperty(ref _country, value);
        }

        private readonly BillingAddressViewModelValidator _validator =
            new BillingAddressViewModelValidator();

        private readonly ISettingsService _settingsService;
        private readonly ICountryLookupService _countryLookupService;
        private PaymentDetailsNavObj _nav;

        public BillingAddressViewModel(
            ISettingsService settingsService,
            ICountryLookupService countryLookupService)
        {
            _settingsService = settingsService;
            _countryLookupService = countryLookupService;
        }

        /// <summary>
        /// Stores nav so that OnBottomButton can later write the edited address back into it.
        /// </summary>
        public void Init(PaymentDetailsNavObj nav)
        {
            _nav = nav;
            Address1 = _nav.Address1;
            Address2 = _nav.Address2;
            City = _nav.City;
            Postcode = _nav.Postcode;
            Country = GetCountryNameForCountryCode(_nav.CountryCode);

            // A null name means the lookup found no country for the stored code, so the last login
            // country is tried instead; that can also give null, leaving Country empty for
            // validation to reject.
            if (Country == null)
            {
                var formattedLastLoginCountryCode = _settingsService.GetLastLoginCountryCode();
                Country = GetCountryNameForCountryCode(formattedLastLoginCountryCode);
            }
        }

        private string GetCountryNameForCountryCode(string code)
        {
            return _countryLookupService.GetCountryByIsoCode(code)?.Name;
        }

        /// <summary>
        /// Reverse of the code-to-name lookup; gives null when the service finds no country by this
        /// name.
        /// </summary>
        private string GetCountryCodeForCountryName(string name)
        {
            return _countryLookupService.GetCountryByName(name)?.IsoCode;
        }

        protected override async Task OnBottomButton()
        {
            // Ignores taps while an earlier run is still validating or navigating.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            BottomButtonIsBusy = true;

            try
            {
                if (!await Validate())
                {
                    return;
                }

                // Fields are copied only after validation passes, so a failed attempt leaves _nav
                // as it was.
                _nav.Address1 = Address1;
                _nav.Address2 = Address2;
                _nav.City = City;
                _nav.Postcode = Postcode;
                _nav.CountryCode = GetCountryCodeForCountryName(Country);

                await this.Show<CardDetailsViewModel>(_nav, true);
            }
            finally
            {
                // Runs on every exit, including the early return after failed validation, so the
                // button becomes usable again.
                BottomButtonIsBusy = false;
                IsBusy = false;
            }
        }

        private async Task<bool> Validate()
        {
            ValidationResult result = _validator.Validate(this);

            if (result.IsValid)
            {
                return true;
            }

            StringBuilder builder = new StringBuilder();

            foreach (var error in result.Errors)
            {
                // Each error message is preceded by a line break, so every message appears on its
                // own line in the alert body.
                builder.AppendLine();
                builder.Append(error.ErrorMessage);
            }

            await this.DisplayAlert(
                Resources.AddressDetails_ValidationErrorsTitle,
                builder.ToString(),
                Resources.AlertMessage_OK);

            return false;
        }
    }
}
