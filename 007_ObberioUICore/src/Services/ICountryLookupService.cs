/*
 * Declares CountryModel lookup: all countries as an array, or one country by name, by ISO code or
 * by dialing code; any call to the dialing-code overload raises an obsolete warning at compile
 * time.
 */
using System;
using MvvmHelpers;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Services
{
    public interface ICountryLookupService
    {
        CountryModel[] GetAllCountries();
        
        CountryModel GetCountryByName(string name);
        
        [Obsolete("Cannot uniquely identify country by dialing code")]
        CountryModel GetCountryByDialingCode(CountryDialingCode dialingCode);
        
        CountryModel GetCountryByIsoCode(string isoCode);
    }
}
