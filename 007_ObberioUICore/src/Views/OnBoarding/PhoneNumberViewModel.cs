/*
 * Holds the country and mobile number entered during onboarding and checks them before the user
 * moves on. Init fills the country list and preselects a country, so it must run before
 * SelectedCountry is read. Both input setters announce InternationalMobileNumber, which is rebuilt
 * from the two inputs on every read. Validate checks the country first and the number second, and
 * shows one alert for the first gap it finds.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Obberio.Domain.Extensions;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Enums;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.Domain;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class PhoneNumberViewModel : BaseViewModel
    {
        private ObservableCollection<CountryViewModel> _countries;
        private CountryViewModel _selectedCountry;
        private string _mobileNumber;
        private readonly ICountryLookupService countryLookupService;
        private readonly IEnvironmentManager environmentManager;       
        private readonly ISettingsService settingsService;
        private readonly IDebugLogger debugLogger;
      
        /// <summary>
        /// Built on each read from the number and the selected country. The dialing code goes to a
        /// 16-bit integer and back to text, so a text code such as 044 becomes 44 before
        /// ToInternational joins it to the number; the result then passes through StripEnvironment.
        /// </summary>
        public string InternationalMobileNumber => environmentManager.StripEnvironment(MobileNumber?.ToInternational(Convert.ToInt16(SelectedCountry.DialingCode).ToString()));


        public ObservableCollection<CountryViewModel> Countries
        {
            get => _countries;
            private set
            {
                if (Equals(Countries, value)) return;
                _countries = value;
                OnPropertyChanged();
            }
        }
        public CountryViewModel SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                if (Equals(_selectedCountry, value)) return;
                _selectedCountry = value;
                // InternationalMobileNumber has no setter of its own, so each of its inputs raises
                // its change notice here to keep bound views current.
                OnPropertyChanged(nameof(InternationalMobileNumber));
                OnPropertyChanged();
            }
        }

        public string MobileNumber
        {
            get => _mobileNumber;
            set
            {
                // The comparison is ordinal, so a change in letter case alone still counts as new
                // input.
                if (string.Equals(_mobileNumber, value, StringComparison.Ordinal)) return;
                _mobileNumber = value;
                OnPropertyChanged(nameof(InternationalMobileNumber));
                OnPropertyChanged();
            }
        }

        public PhoneNumberViewModel(ICountryLookupService countryLookupService,
            IEnvironmentManager environmentManager,
            IDebugLogger debugLogger,
            ISettingsService settingsService)
        {
            this.countryLookupService = countryLookupService;
            this.environmentManager = environmentManager;
            this.debugLogger = debugLogger;
            this.settingsService = settingsService;
        }

        public void Init()
        {
            InitPhoneNumber();
        }

        /// <summary>
        /// Stops at the first failed check, so at most one alert is shown; returns true only when a
        /// country is chosen and the number is not blank.
        /// </summary>
        public async Task<bool> Validate()
        {
            var isCountrySelected = await VerifyCountrySelected();
            if (isCountrySelected)
            {
                isCountrySelected = await VerifyMobileCompleted();
            }
            return isCountrySelected;
        }

        public async Task<bool> VerifyCountrySelected()
        {
            if (SelectedCountry != null) return true;
            await this.DisplayAlert(Resources.CountryValidation_MissingCountryTitle,
                Resources.CountryValidation_MissingCountryMessage, Resources.AlertMessage_OK);
            return false;
        }
        
        public async Task<bool> VerifyMobileCompleted()
        {
            // A number made only of spaces counts as missing.
            if (!string.IsNullOrWhiteSpace(MobileNumber)) return true;
            await this.DisplayAlert(Resources.PhoneNumberValidation_MissingNumberTitle,
                Resources.PhoneNumberValidation_MissingNumberMessage, Resources.AlertMessage_OK);
            return false;
        }
        
        protected void InitPhoneNumber()
        {
            // The list is loaded before the lookup below, so the preselection searches this fresh
            // list.
            Countries = new ObservableCollection<CountryViewModel>(countryLookupService.GetAllCountries().ToCountryVms());
            try
            {
                //Used the last login and fallback to the current device country
                var countryTwoLetterIso = !string.IsNullOrEmpty(settingsService.GetLastLoginCountryCode())
                    ? settingsService.GetLastLoginCountryCode()
                    : new RegionInfo(CultureInfo.CurrentCulture.Name).TwoLetterISORegionName;
                // SingleOrDefault yields null when no IsoCode matches, for example for an unlisted
                // region, which leaves no country selected; two matching entries make it throw,
                // and the catch below logs that.
                SelectedCountry = Countries.SingleOrDefault(c =>
                    string.Equals(c.IsoCode, countryTwoLetterIso, StringComparison.CurrentCultureIgnoreCase));
            }
            catch (Exception exc)
            {
                // Errors here, such as RegionInfo rejecting a neutral culture name like en, are
                // logged and not rethrown, so onboarding goes on with the selection left as it
                // was.
                debugLogger.WriteLine($"Failed to lookup the country using localisation - {exc.Message}");
                exc.Log();
            }
        }

    }
}
