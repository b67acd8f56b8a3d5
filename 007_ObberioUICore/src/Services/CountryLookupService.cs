/*
 * Answers country questions from one fixed in-memory table: each lookup scans the static Countries
 * array from the start and returns the first entry whose name, dialing code or ISO code matches,
 * or null when none does. Name and ISO code matching ignore case under the current culture, while
 * dialing codes compare by exact enum value. The methods share no state beyond that table, which
 * none of them writes, so they may be called in any order and on any instance. Several entries
 * share a dialing code, so the order of the array decides which one a dialing-code lookup returns.
 */
using System.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Has no instance fields: every instance reads the same static table, so two instances always
    /// give the same answers.
    /// </summary>
    public class CountryLookupService : ICountryLookupService
    {
        /// <summary>
        /// Returns the static array itself rather than a copy, so every call gets the same
        /// reference with entries in declaration order. The readonly modifier stops the field from
        /// being reassigned but not array slots from being written, so a caller that stores into
        /// the returned array changes what later lookups on every instance see.
        /// </summary>
        public CountryModel[] GetAllCountries()
        {
            return Countries;
        }

        /// <summary>
        /// Walks the table in order and returns the first entry whose Name equals the argument
        /// under the current culture, ignoring case, and returns null rather than throwing when
        /// nothing matches. Nothing is trimmed and there is no partial matching, so only a full
        /// name matches. A null argument goes straight to string.Equals, which is false against
        /// every non-null name, so the result is null unless some entry has a null Name.
        /// </summary>
        public CountryModel GetCountryByName(string name)
        {
            // Example: "united states" and "UNITED STATES" both return the United States entry,
            // while " United States" with a leading space, "USA" or "United" return null. Because
            // the comparison follows the thread's current culture, the case-folding rules, and so
            // which strings match, can differ from one culture to another.
            return Countries.FirstOrDefault(p => string.Equals(p.Name, name, System.StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Returns the earliest entry in table order with the given dialing code, or null when no
        /// entry has it. Several entries are built with the same code, so only the first of each
        /// group can be reached this way: _1 gives Canada and never United States, _7 gives
        /// Kazakhstan rather than Russia, _61 gives Australia rather than Cocos (Keeling) Islands,
        /// and _672 gives Antarctica rather than Norfolk Island. Reordering the table changes these
        /// results.
        /// </summary>
        public CountryModel GetCountryByDialingCode(CountryDialingCode dialingCode)
        {
            // Enum values compare by their underlying number with ==, so a value cast from an
            // integer matches whenever the number is the same; FirstOrDefault yields null for a
            // code that no entry carries.
            return Countries.FirstOrDefault(p => p.DialingCode == dialingCode);
        }

        /// <summary>
        /// Every ISO code written in the table is two uppercase letters. Like the name search, this
        /// is a case-insensitive, current-culture, first-match scan that returns null when nothing
        /// matches.
        /// </summary>
        public CountryModel GetCountryByIsoCode(string isoCode)
        {
            // Null, empty or all-whitespace input returns null at once without scanning.
            // Whitespace around a real code is not trimmed, so " US" passes this check yet still
            // matches nothing in the scan below.
            if (string.IsNullOrWhiteSpace(isoCode))
            {
                return null;
            }
            // Example: "gb" or "Gb" returns the United Kingdom entry, while "UK" returns null
            // because the table uses "GB". A three-letter code such as "USA" never matches, since
            // every code in the table has two letters. No ISO code appears twice in the table, so
            // unlike dialing codes there is at most one possible match.
            return Countries.FirstOrDefault(p => string.Equals(p.IsoCode, isoCode, System.StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Static and readonly, so the array is built once, when the class is first used and before
        /// any method reads it, even though it is declared after them. The reference can never be
        /// replaced, though its slots could still be written. Its order is part of the behaviour:
        /// GetAllCountries returns the entries in this order, and for the shared dialing codes _1,
        /// _7, _61 and _672 the earlier entry is the one GetCountryByDialingCode returns. Names are
        /// distinct as well, so a name lookup has at most one possible match.
        /// </summary>
        static readonly CountryModel[] Countries =
        {
             new CountryModel( CountryDialingCode._93, "Afghanistan","AF" ),
             new CountryModel( CountryDialingCode._355, "Albania","AL" ),
             new CountryModel( CountryDialingCode._213, "Algeria","DZ" ),
             new CountryModel( CountryDialingCode._1684, "American Samoa","AS" ),
             new CountryModel( CountryDialingCode._376, "Andorra","AD" ),
             new CountryModel( CountryDialingCode._244, "Angola","AO" ),
             new CountryModel( CountryDialingCode._1264, "Anguilla","AI" ),
             new CountryModel( CountryDialingCode._672, "Antarctica","AQ" ),
             new CountryModel( CountryDialingCode._54, "Argentina","AR" ),
             new CountryModel( CountryDialingCode._374, "Armenia","AM" ),
             new CountryModel( CountryDialingCode._297, "Aruba","AW" ),
             new CountryModel( CountryDialingCode._61, "Australia","AU" ),
             new CountryModel( CountryDialingCode._43, "Austria","AT" ),
             new CountryModel( CountryDialingCode._994, "Azerbaijan","AZ" ),
             new CountryModel( CountryDialingCode._1242, "Bahamas","BS" ),
             new CountryModel( CountryDialingCode._973, "Bahrain","BH" ),
             new CountryModel( CountryDialingCode._880, "Bangladesh","BD" ),
             new CountryModel( CountryDialingCode._1246, "Barbados","BB" ),
             new CountryModel( CountryDialingCode._375, "Belarus","BY" ),
             new CountryModel( CountryDialingCode._32, "Belgium","BE" ),
             new CountryModel( CountryDialingCode._501, "Belize","BZ" ),
             new CountryModel( CountryDialingCode._229, "Benin","BJ" ),
             new CountryModel( CountryDialingCode._1441, "Bermuda","BM" ),
             new CountryModel( CountryDialingCode._975, "Bhutan","BT" ),
             new CountryModel( CountryDialingCode._591, "Bolivia","BO" ),
             new CountryModel( CountryDialingCode._387, "Bosnia and Herzegovina","BA" ),
             new CountryModel( CountryDialingCode._267, "Botswana","BW" ),
             new CountryModel( CountryDialingCode._55, "Brazil","BR" ),
             new CountryModel( CountryDialingCode._673, "Brunei Darussalam","BN" ),
             new CountryModel( CountryDialingCode._359, "Bulgaria","BG" ),
             new CountryModel( CountryDialingCode._226, "Burkina Faso","BF" ),
             new CountryModel( CountryDialingCode._257, "Burundi","BI" ),
             new CountryModel( CountryDialingCode._855, "Cambodia","KH" ),
             new CountryModel( CountryDialingCode._237, "Cameroon","CM" ),
             new CountryModel( CountryDialingCode._1, "Canada","CA" ),
             new CountryModel( CountryDialingCode._1345, "Cayman Islands","KY" ),
             new CountryModel( CountryDialingCode._236, "Central African Republic","CF" ),
             new CountryModel( CountryDialingCode._235, "Chad","TD" ),
             new CountryModel( CountryDialingCode._56, "Chile","CL" ),
             new CountryModel( CountryDialingCode._86, "China","CN" ),
             new CountryModel( CountryDialingCode._61, "Cocos (Keeling) Islands","CC" ),
             new CountryModel( CountryDialingCode._57, "Colombia","CO" ),
             new CountryModel( CountryDialingCode._269, "Comoros","KM" ),
             new CountryModel( CountryDialingCode._242, "Congo","CD" ),
             new CountryModel( CountryDialingCode._682, "Cook Islands","CK" ),
             new CountryModel( CountryDialingCode._506, "Costa Rica","CR" ),
             new CountryModel( CountryDialingCode._385, "Croatia","HR" ),
             new CountryModel( CountryDialingCode._53, "Cuba","CU" ),
             new CountryModel( CountryDialingCode._357, "Cyprus","CY" ),
             new CountryModel( CountryDialingCode._420, "Czech Republic","CZ" ),
             new CountryModel( CountryDialingCode._45, "Denmark","DK" ),
             new CountryModel( CountryDialingCode._253, "Djibouti","DJ" ),
             new CountryModel( CountryDialingCode._1767, "Dominica","DM" ),
             new CountryModel( CountryDialingCode._18, "Dominican Republic","DO" ),
             new CountryModel( CountryDialingCode._593, "Ecuador","EC" ),
             new CountryModel( CountryDialingCode._20, "Egypt","EG" ),
             new CountryModel( CountryDialingCode._503, "El Salvador","SV" ),
             new CountryModel( CountryDialingCode._240, "Equatorial Guinea","GQ" ),
             new CountryModel( CountryDialingCode._291, "Eritrea","ER" ),
             new CountryModel( CountryDialingCode._372, "Estonia","EE" ),
             new CountryModel( CountryDialingCode._251, "Ethiopia","ET" ),
             new CountryModel( CountryDialingCode._298, "Faroe Islands","FO" ),
             new CountryModel( CountryDialingCode._679, "Fiji","FJ" ),
             new CountryModel( CountryDialingCode._358, "Finland","FI" ),
             new CountryModel( CountryDialingCode._33, "France","FR" ),
             new CountryModel( CountryDialingCode._594, "French Guiana","GF" ),
             new CountryModel( CountryDialingCode._689, "French Polynesia","PF" ),
             new CountryModel( CountryDialingCode._220, "Gambia","GM" ),
             new CountryModel( CountryDialingCode._995, "Georgia","GE" ),
             new CountryModel( CountryDialingCode._49, "Germany","DE" ),
             new CountryModel( CountryDialingCode._233, "Ghana","GH" ),
             new CountryModel( CountryDialingCode._350, "Gibraltar","GI" ),
             new CountryModel( CountryDialingCode._30, "Greece","GR" ),
             new CountryModel( CountryDialingCode._299, "Greenland","GL" ),
             new CountryModel( CountryDialingCode._1473, "Grenada","GD" ),
             new CountryModel( CountryDialingCode._590, "Guadeloupe","GP" ),
             new CountryModel( CountryDialingCode._1671, "Guam","GU" ),
             new CountryModel( CountryDialingCode._502, "Guatemala","GT" ),
             new CountryModel( CountryDialingCode._224, "Guinea","GN" ),
             new CountryModel( CountryDialingCode._245, "Guinea-Bissau","GW" ),
             new CountryModel( CountryDialingCode._592, "Guyana","GY" ),
             new CountryModel( CountryDialingCode._509, "Haiti","HT" ),
             new CountryModel( CountryDialingCode._504, "Honduras","HN" ),
             new CountryModel( CountryDialingCode._852, "Hong Kong","HK" ),
             new CountryModel( CountryDialingCode._36, "Hungary","HU" ),
             new CountryModel( CountryDialingCode._354, "Iceland","IS" ),
             new CountryModel( CountryDialingCode._91, "India","IN" ),
             new CountryModel( CountryDialingCode._62, "Indonesia","ID" ),
             new CountryModel( CountryDialingCode._98, "Iran","IR" ),
             new CountryModel( CountryDialingCode._964, "Iraq","IQ" ),
             new CountryModel( CountryDialingCode._353, "Ireland","IE" ),
             new CountryModel( CountryDialingCode._972, "Israel","IL" ),
             new CountryModel( CountryDialingCode._39, "Italy","IT" ),
             new CountryModel( CountryDialingCode._225, "Ivory Coast","CI" ),
             new CountryModel( CountryDialingCode._1876, "Jamaica","JM" ),
             new CountryModel( CountryDialingCode._81, "Japan","JP" ),
             new CountryModel( CountryDialingCode._962, "Jordan","JO" ),
             new CountryModel( CountryDialingCode._7, "Kazakhstan","KZ" ),
             new CountryModel( CountryDialingCode._254, "Kenya","KE" ),
             new CountryModel( CountryDialingCode._686, "Kiribati","KI" ),
             new CountryModel( CountryDialingCode._965, "Kuwait","KW" ),
             new CountryModel( CountryDialingCode._371, "Latvia","LV" ),
             new CountryModel( CountryDialingCode._961, "Lebanon","LB" ),
             new CountryModel( CountryDialingCode._266, "Lesotho","LS" ),
             new CountryModel( CountryDialingCode._231, "Liberia","LR" ),
             new CountryModel( CountryDialingCode._218, "Libya","LY" ),
             new CountryModel( CountryDialingCode._423, "Liechtenstein","LI" ),
             new CountryModel( CountryDialingCode._370, "Lithuania","LT" ),
             new CountryModel( CountryDialingCode._352, "Luxembourg","LU" ),
             new CountryModel( CountryDialingCode._853, "Macao","MO" ),
             new CountryModel( CountryDialingCode._261, "Madagascar","MG" ),
             new CountryModel( CountryDialingCode._265, "Malawi","MW" ),
             new CountryModel( CountryDialingCode._60, "Malaysia","MY" ),
             new CountryModel( CountryDialingCode._960, "Maldives","MV" ),
             new CountryModel( CountryDialingCode._356, "Malta","MT" ),
             new CountryModel( CountryDialingCode._692, "Marshall Islands","MH" ),
             new CountryModel( CountryDialingCode._596, "Martinique","MQ" ),
             new CountryModel( CountryDialingCode._222, "Mauritania","MR" ),
             new CountryModel( CountryDialingCode._230, "Mauritius","MU" ),
             new CountryModel( CountryDialingCode._52, "Mexico","MX" ),
             new CountryModel( CountryDialingCode._377, "Monaco","MC" ),
             new CountryModel( CountryDialingCode._976, "Mongolia","MN" ),
             new CountryModel( CountryDialingCode._382, "Montenegro","ME" ),
             new CountryModel( CountryDialingCode._1664, "Montserrat","MS" ),
             new CountryModel( CountryDialingCode._212, "Morocco","MA" ),
             new CountryModel( CountryDialingCode._258, "Mozambique","MZ" ),
             new CountryModel( CountryDialingCode._95, "Myanmar","MM" ),
             new CountryModel( CountryDialingCode._264, "Namibia","NA" ),
             new CountryModel( CountryDialingCode._674, "Nauru","NR" ),
             new CountryModel( CountryDialingCode._977, "Nepal","NP" ),
             new CountryModel( CountryDialingCode._31, "Netherlands","NL" ),
             new CountryModel( CountryDialingCode._599, "Netherlands Antilles","AN" ),
             new CountryModel( CountryDialingCode._687, "New Caledonia","NC" ),
             new CountryModel( CountryDialingCode._64, "New Zealand","NZ" ),
             new CountryModel( CountryDialingCode._505, "Nicaragua","NI" ),
             new CountryModel( CountryDialingCode._227, "Niger","NE" ),
             new CountryModel( CountryDialingCode._234, "Nigeria","NG" ),
             new CountryModel( CountryDialingCode._683, "Niue","NU" ),
             new CountryModel( CountryDialingCode._672, "Norfolk Island","NF" ),
             new CountryModel( CountryDialingCode._47, "Norway","NO" ),
             new CountryModel( CountryDialingCode._968, "Oman","OM" ),
             new CountryModel( CountryDialingCode._92, "Pakistan","PK" ),
             new CountryModel( CountryDialingCode._680, "Palau","PW" ),
             new CountryModel( CountryDialingCode._507, "Panama","PA" ),
             new CountryModel( CountryDialingCode._675, "Papua New Guinea","PG" ),
             new CountryModel( CountryDialingCode._595, "Paraguay","PY" ),
             new CountryModel( CountryDialingCode._51, "Peru","PE" ),
             new CountryModel( CountryDialingCode._63, "Philippines","PH" ),
             new CountryModel( CountryDialingCode._48, "Poland","PL" ),
             new CountryModel( CountryDialingCode._351, "Portugal","PT" ),
             new CountryModel( CountryDialingCode._1787, "Puerto Rico","PR" ),
             new CountryModel( CountryDialingCode._974, "Qatar","QA" ),
             new CountryModel( CountryDialingCode._40, "Romania","RO" ),
             new CountryModel( CountryDialingCode._7, "Russia","RU" ),
             new CountryModel( CountryDialingCode._250, "Rwanda","RW" ),
             new CountryModel( CountryDialingCode._685, "Samoa","WS" ),
             new CountryModel( CountryDialingCode._378, "San Marino","SM" ),
             new CountryModel( CountryDialingCode._966, "Saudi Arabia","SA" ),
             new CountryModel( CountryDialingCode._221, "Senegal","SN" ),
             new CountryModel( CountryDialingCode._381, "Serbia","RS" ),
             new CountryModel( CountryDialingCode._248, "Seychelles","SC" ),
             new CountryModel( CountryDialingCode._232, "Sierra Leone","SL" ),
             new CountryModel( CountryDialingCode._65, "Singapore","SG" ),
             new CountryModel( CountryDialingCode._421, "Slovakia","SK" ),
             new CountryModel( CountryDialingCode._386, "Slovenia","SI" ),
             new CountryModel( CountryDialingCode._677, "Solomon Islands","SB" ),
             new CountryModel( CountryDialingCode._252, "Somalia","SO" ),
             new CountryModel( CountryDialingCode._27, "South Africa","ZA" ),
             new CountryModel( CountryDialingCode._82, "South Korea","KR" ),
             new CountryModel( CountryDialingCode._34, "Spain","ES" ),
             new CountryModel( CountryDialingCode._94, "Sri Lanka","LK" ),
             new CountryModel( CountryDialingCode._249, "Sudan","SD" ),
             new CountryModel( CountryDialingCode._597, "Suriname","SR" ),
             new CountryModel( CountryDialingCode._268, "Swaziland","SZ" ),
             new CountryModel( CountryDialingCode._46, "Sweden","SE" ),
             new CountryModel( CountryDialingCode._41, "Switzerland","CH" ),
             new CountryModel( CountryDialingCode._886, "Taiwan","TW" ),
             new CountryModel( CountryDialingCode._992, "Tajikistan","TJ" ),
             new CountryModel( CountryDialingCode._255, "Tanzania","TZ" ),
             new CountryModel( CountryDialingCode._66, "Thailand","TH" ),
             new CountryModel( CountryDialingCode._690, "Tokelau","TK" ),
             new CountryModel( CountryDialingCode._1868, "Trinidad and Tobago","TT" ),
             new CountryModel( CountryDialingCode._216, "Tunisia","TN" ),
             new CountryModel( CountryDialingCode._90, "Turkey","TR" ),
             new CountryModel( CountryDialingCode._993, "Turkmenistan","TM" ),
             new CountryModel( CountryDialingCode._1649, "Turks and Caicos Islands","TC" ),
             new CountryModel( CountryDialingCode._688, "Tuvalu","TV" ),
             new CountryModel( CountryDialingCode._256, "Uganda","UG" ),
             new CountryModel( CountryDialingCode._380, "Ukraine","UA" ),
             new CountryModel( CountryDialingCode._971, "United Arab Emirates","AE" ),
             new CountryModel( CountryDialingCode._44, "United Kingdom","GB" ),
             new CountryModel( CountryDialingCode._1, "United States","US" ),
             new CountryModel( CountryDialingCode._598, "Uruguay","UY" ),
             new CountryModel( CountryDialingCode._998, "Uzbekistan","UZ" ),
             new CountryModel( CountryDialingCode._678, "Vanuatu","VU" ),
             new CountryModel( CountryDialingCode._58, "Venezuela","VE" ),
             new CountryModel( CountryDialingCode._84, "Vietnam","VN" ),
             new CountryModel( CountryDialingCode._967, "Yemen","YE" ),
             new CountryModel( CountryDialingCode._260, "Zambia","ZM" ),
             new CountryModel( CountryDialingCode._263, "Zimbabwe","ZW" )
        };
    }
}
