using System.Collections.Generic;
using System.Linq;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public static class CountryModelExtensions
    {
        /// <summary>
        /// One view model per country, in the same order.
        /// </summary>
        public static IEnumerable<CountryViewModel> ToCountryVms(this IEnumerable<CountryModel> countries)
        {
            return countries.Select(c => new CountryViewModel(c.DialingCode, c.Name, c.IsoCode));
        }
    }
}
