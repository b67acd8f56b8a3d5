/*
 * Represents one country for onboarding views by its display name, ISO code and dialing code, all
 * set once by the constructor. Setters skip unchanged values and raise change notifications.
 * Equality and hashing depend on the ISO code alone.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class CountryViewModel : BaseViewModel
    {
        #region Properties
        private string _name;
        private string _isoCode;
        private CountryDialingCode _dialingCode;
        public string Name
        {
            get => _name;
            private set
            {
                if (String.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                // Name feeds NameAndDialingCode, so bindings to the combined text also refresh.
                OnPropertyChanged(nameof(NameAndDialingCode));
                OnPropertyChanged(nameof(Name));
            }
        }

        public string IsoCode
        {
            get => _isoCode;
            private set
            {
                if (String.Equals(_isoCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _isoCode = value;
                OnPropertyChanged(nameof(IsoCode));
            }
        }

        public CountryDialingCode DialingCode
        {
            get => _dialingCode;
            private set
            {
                if (_dialingCode == value)
                {
                    return;
                }

                _dialingCode = value;
                // The dialing code feeds both derived strings, so each is notified.
                OnPropertyChanged(nameof(DialingCodeAsString));
                OnPropertyChanged(nameof(NameAndDialingCode));
                OnPropertyChanged(nameof(DialingCode));
            }
        }

        /// <summary>
        /// The enum's numeric value is converted to Int16 and prefixed, so a value of 44 gives
        /// "+44".
        /// </summary>
        public string DialingCodeAsString => "+" + Convert.ToInt16(DialingCode);
        public string NameAndDialingCode => this.Name + " (" + this.DialingCodeAsString + ")";
        #endregion

        public CountryViewModel(CountryDialingCode dialingCode, string name, string isoCode)
        {
            this.DialingCode = dialingCode;
            this.Name = name;
            this.IsoCode = isoCode;
        }


        #region Overrides of Object

        public override bool Equals(object obj)
        {
            // Exact type comparison means a subclass instance never equals a base instance.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            var country = (CountryViewModel)obj;
            // Countries with the same ISO code compare equal even if their name or dialing code
            // differ.
            return this.IsoCode == country.IsoCode;
        }

        public override int GetHashCode()
        {
            // Hashes only IsoCode, so instances that Equals treats as equal hash alike.
            return this.IsoCode.GetHashCode();
        }
        #endregion
    }
}
