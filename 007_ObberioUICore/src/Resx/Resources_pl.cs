/*
 * Exposes each localized UI string as a read-only static property, so callers write
 * Resources_pl.DiscoverView_Title instead of passing a key string themselves. Each getter hands
 * its own key and the class's shared resourceCulture to ResourceManager.GetString and returns the
 * result unchanged. No getter caches, formats or changes the text, so each read is a new lookup
 * against whatever resourceCulture holds at that moment. Properties are listed alphabetically by
 * key, ignoring case, with an underscore sorting before any letter.
 */
namespace Obberio.UI.Core.Resx {
    public partial class Resources_pl {
        
        /// <summary>
        /// Every property below follows this same shape: a get-only static accessor with no setter
        /// and no backing field, whose only statement is one GetString call. Adding a string means
        /// adding a matching entry to the resource data and a property here. The property alone
        /// cannot make a lookup succeed.
        /// </summary>
        public static string DayProfileView_Title {
            get {
                // The key literal repeats the property name character for character, and the same
                // holds for every accessor in the class. Renaming the property without renaming
                // the entry, or the reverse, makes the lookup miss. The getter then passes on
                // whatever GetString returns for a missing key, with no default text supplied
                // here.
                return ResourceManager.GetString("DayProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Discover_ keys sort ahead of the DiscoverTitle_ keys even though 'T' precedes '_' in
        /// ordinal order. The listing follows a case-insensitive alphabetical order where the
        /// underscore comes first, so a new Discover_ entry belongs in this run, not after
        /// DiscoverTitle_TopPaidGroups.
        /// </summary>
        public static string Discover_Follow {
            get {
                return ResourceManager.GetString("Discover_Follow", resourceCulture);
            }
        }
        
        /// <summary>
        /// The no-results title and subtitle are two separate keys, each with its own lookup. A
        /// screen that shows both reads two properties, and a missing subtitle entry leaves the
        /// title unaffected.
        /// </summary>
        public static string Discover_SearchNoResultsSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NoResults title sorts after its subtitle because "SearchNoResultsS" precedes
        /// "SearchNoResultsT". The same comparison explains why Discover_SearchSubTitle comes just
        /// before Discover_SearchTitle below.
        /// </summary>
        public static string Discover_SearchNoResultsTitle {
            get {
                return ResourceManager.GetString("Discover_SearchNoResultsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the plain search subtitle, distinct from the no-results variant above. The two
        /// texts come from different keys, and neither getter falls back to the other when its own
        /// entry is absent.
        /// </summary>
        public static string Discover_SearchSubTitle {
            get {
                return ResourceManager.GetString("Discover_SearchSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Discover_SearchTitle closes the Discover_ run. Under the ordering this class keeps, any
        /// further Discover_ key beginning with a letter after "SearchT" would go here, before the
        /// DiscoverTitle_ section starts.
        /// </summary>
        public static string Discover_SearchTitle {
            get {
                return ResourceManager.GetString("Discover_SearchTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DiscoverTitle_ keys form the largest run in the class, from Competitions through
        /// TopPaidGroups, kept in case-insensitive alphabetical order. For example, HighRisk
        /// precedes HotRightNow because 'i' sorts before 'o'.
        /// </summary>
        public static string DiscoverTitle_Competitions {
            get {
                return ResourceManager.GetString("DiscoverTitle_Competitions", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_HighRisk {
            get {
                return ResourceManager.GetString("DiscoverTitle_HighRisk", resourceCulture);
            }
        }
        
        /// <summary>
        /// HotRightNow is the unnumbered base of a four-key family. The family holds this key and
        /// HotRightNow2, HotRightNow3 and HotRightNow4, with no key ending in 1.
        /// </summary>
        public static string DiscoverTitle_HotRightNow {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each numbered variant does an independent lookup on its full key. Reading HotRightNow2
        /// never consults the unnumbered HotRightNow entry, so a caller that picks a variant by
        /// number has to map 2, 3 and 4 onto these properties itself.
        /// </summary>
        public static string DiscoverTitle_HotRightNow2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow2", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_HotRightNow3 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow3", resourceCulture);
            }
        }
        
        /// <summary>
        /// HotRightNow4 is the highest number in this family. A caller that computes a suffix such
        /// as 5 has no property to read, because the class offers no indexed or computed access to
        /// these keys.
        /// </summary>
        public static string DiscoverTitle_HotRightNow4 {
            get {
                return ResourceManager.GetString("DiscoverTitle_HotRightNow4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three risk titles are High, Low and Medium. They appear alphabetically, High then
        /// Low then Medium, not in order of risk level, because the listing follows key order
        /// alone.
        /// </summary>
        public static string DiscoverTitle_LowRisk {
            get {
                return ResourceManager.GetString("DiscoverTitle_LowRisk", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_MediumRisk {
            get {
                return ResourceManager.GetString("DiscoverTitle_MediumRisk", resourceCulture);
            }
        }
        
        /// <summary>
        /// MostActiveGroups and MostActiveTraders share a prefix and differ only in their last
        /// word, so they sit side by side. The same holds for MyMentor, which follows because "Mo"
        /// sorts before "My".
        /// </summary>
        public static string DiscoverTitle_MostActiveGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveGroups", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_MostActiveTraders {
            get {
                return ResourceManager.GetString("DiscoverTitle_MostActiveTraders", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_MyMentor {
            get {
                return ResourceManager.GetString("DiscoverTitle_MyMentor", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewestPaidForGroups precedes NewSignalProviders because the comparison ignores case. 'e'
        /// in "Newe" sorts before 'S' in "NewS", although an ordinal comparison would place the
        /// capital S first.
        /// </summary>
        public static string DiscoverTitle_NewestPaidForGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_NewestPaidForGroups", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_NewSignalProviders {
            get {
                return ResourceManager.GetString("DiscoverTitle_NewSignalProviders", resourceCulture);
            }
        }
        
        /// <summary>
        /// ObberioSignals and Signals are separate keys with separate lookups. The longer key does
        /// not reuse the shorter key's text.
        /// </summary>
        public static string DiscoverTitle_ObberioSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_ObberioSignals", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_Signals {
            get {
                return ResourceManager.GetString("DiscoverTitle_Signals", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_Spotlight {
            get {
                return ResourceManager.GetString("DiscoverTitle_Spotlight", resourceCulture);
            }
        }
        
        /// <summary>
        /// Spotlight2 pairs with Spotlight the way the HotRightNow variants do. It is a separate
        /// key, and it returns its own text or whatever GetString gives for a missing entry, never
        /// the base Spotlight text.
        /// </summary>
        public static string DiscoverTitle_Spotlight2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_Spotlight2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TopCopiers begins the Top run. TopDemoAccounts, TopFreeGroups, TopFreeSignals,
        /// TopLiveAccounts, TopLiveAccounts2, TopMentors and TopPaidGroups follow in letter order
        /// after "Top".
        /// </summary>
        public static string DiscoverTitle_TopCopiers {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopCopiers", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_TopDemoAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopDemoAccounts", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_TopFreeGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopFreeGroups", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_TopFreeSignals {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopFreeSignals", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_TopLiveAccounts {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts", resourceCulture);
            }
        }
        
        /// <summary>
        /// TopLiveAccounts2 is the only numbered Top key. It has no 3 or higher sibling, so a
        /// numbered scheme over this key stops at 2.
        /// </summary>
        public static string DiscoverTitle_TopLiveAccounts2 {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopLiveAccounts2", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_TopMentors {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopMentors", resourceCulture);
            }
        }
        
        public static string DiscoverTitle_TopPaidGroups {
            get {
                return ResourceManager.GetString("DiscoverTitle_TopPaidGroups", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DiscoverView_ keys sort after every DiscoverTitle_ key because 'V' follows 'T'. The
        /// two RiskProfiling keys sit together and share that prefix, so the risk-profiling texts
        /// stay adjacent.
        /// </summary>
        public static string DiscoverView_RiskProfilingCompleteAssessment {
            get {
                return ResourceManager.GetString("DiscoverView_RiskProfilingCompleteAssessment", resourceCulture);
            }
        }
        
        public static string DiscoverView_RiskProfilingRequired {
            get {
                return ResourceManager.GetString("DiscoverView_RiskProfilingRequired", resourceCulture);
            }
        }
        
        public static string DiscoverView_Title {
            get {
                return ResourceManager.GetString("DiscoverView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Edit_Copy_Success sorts before EditCopy_Confirmation_Text because the underscore after
        /// "Edit" sorts ahead of the letter 'C'. The two spellings are different keys, and a lookup
        /// using one never finds an entry stored under the other.
        /// </summary>
        public static string Edit_Copy_Success {
            get {
                return ResourceManager.GetString("Edit_Copy_Success", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title key extends Edit_Copy_Success with "_Title" and follows it directly, since a
        /// key sorts right after any key that is its exact prefix.
        /// </summary>
        public static string Edit_Copy_Success_Title {
            get {
                return ResourceManager.GetString("Edit_Copy_Success_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditCopy_Confirmation_Text and EditCopy_Text form a second copy-related pair under the
        /// prefix with no underscore. Keep any additions to that family in this run, apart from the
        /// Edit_Copy_ pair above.
        /// </summary>
        public static string EditCopy_Confirmation_Text {
            get {
                return ResourceManager.GetString("EditCopy_Confirmation_Text", resourceCulture);
            }
        }
        
        public static string EditCopy_Text {
            get {
                return ResourceManager.GetString("EditCopy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditOrderView_PrimaryTradeBtn and EditTradeView_PrimaryTradeBtn share a suffix but are
        /// distinct keys. Each view's button text can differ, and changing one entry leaves the
        /// other view untouched.
        /// </summary>
        public static string EditOrderView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditOrderView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EditProfileView_ run holds most of the profile editor's labels. Many fields come as
        /// a Header and Placeholder pair read through two properties, such as Biography,
        /// DisplayName, FirstName, LastName, Location, Website and SecondWebsite.
        /// </summary>
        public static string EditProfileView_AddImageButton {
            get {
                return ResourceManager.GetString("EditProfileView_AddImageButton", resourceCulture);
            }
        }
        
        public static string EditProfileView_BiographyHeader {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_BiographyPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_BiographyPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// A Header key and its Placeholder key always sit next to each other here because "Header"
        /// sorts before "Placeholder". Adding a field with both texts means adding two adjacent
        /// entries.
        /// </summary>
        public static string EditProfileView_DisplayNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNameHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_DisplayNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_DisplayNamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// Not every field has a pair. EquityGuideHeader, HandleHeader and IsHiddenHeader have no
        /// Placeholder key in this class, so reading a placeholder for those fields has no property
        /// to call.
        /// </summary>
        public static string EditProfileView_EquityGuideHeader {
            get {
                return ResourceManager.GetString("EditProfileView_EquityGuideHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_FirstNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNameHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_FirstNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_FirstNamePlaceholder", resourceCulture);
            }
        }
        
        public static string EditProfileView_HandleHeader {
            get {
                return ResourceManager.GetString("EditProfileView_HandleHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_IsHiddenHeader {
            get {
                return ResourceManager.GetString("EditProfileView_IsHiddenHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_LastNameHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LastNameHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_LastNamePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LastNamePlaceholder", resourceCulture);
            }
        }
        
        public static string EditProfileView_LocationHeader {
            get {
                return ResourceManager.GetString("EditProfileView_LocationHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_LocationPlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_LocationPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The photo error is split into a Desc key and a Title key. A caller showing the error
        /// reads both properties, and each can be missing on its own.
        /// </summary>
        public static string EditProfileView_PhotoError_Desc {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Desc", resourceCulture);
            }
        }
        
        public static string EditProfileView_PhotoError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_PhotoError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveButton and Title are single keys in this run. SaveButton precedes the SecondWebsite
        /// pair because "Sa" sorts before "Se".
        /// </summary>
        public static string EditProfileView_SaveButton {
            get {
                return ResourceManager.GetString("EditProfileView_SaveButton", resourceCulture);
            }
        }
        
        public static string EditProfileView_SecondWebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsiteHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_SecondWebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_SecondWebsitePlaceholder", resourceCulture);
            }
        }
        
        public static string EditProfileView_Title {
            get {
                return ResourceManager.GetString("EditProfileView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UpdateError_ set has per-field messages for FirstName, LastName and Website, plus a
        /// general Message and a Title. There is no per-field key for DisplayName, Biography,
        /// Location or SecondWebsite, so an error on those fields has only the general texts to
        /// draw on.
        /// </summary>
        public static string EditProfileView_UpdateError_FirstName {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_FirstName", resourceCulture);
            }
        }
        
        public static string EditProfileView_UpdateError_LastName {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_LastName", resourceCulture);
            }
        }
        
        public static string EditProfileView_UpdateError_Message {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Message", resourceCulture);
            }
        }
        
        public static string EditProfileView_UpdateError_Title {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Title", resourceCulture);
            }
        }
        
        public static string EditProfileView_UpdateError_Website {
            get {
                return ResourceManager.GetString("EditProfileView_UpdateError_Website", resourceCulture);
            }
        }
        
        /// <summary>
        /// WebsiteHeader and WebsitePlaceholder close the EditProfileView_ run, since "W" follows
        /// "U" of UpdateError. SecondWebsite sits far above because its key begins with "S".
        /// </summary>
        public static string EditProfileView_WebsiteHeader {
            get {
                return ResourceManager.GetString("EditProfileView_WebsiteHeader", resourceCulture);
            }
        }
        
        public static string EditProfileView_WebsitePlaceholder {
            get {
                return ResourceManager.GetString("EditProfileView_WebsitePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EditTradeTicketView_ keys are six separate labels: EditOrder, EditPosition,
        /// ProfitAndLoss, Quantity, TradePrice and TriggerPrice. They sort before EditTradeView_
        /// because 'T' in "TradeT" precedes 'V'.
        /// </summary>
        public static string EditTradeTicketView_EditOrder {
            get {
                return ResourceManager.GetString("EditTradeTicketView_EditOrder", resourceCulture);
            }
        }
        
        public static string EditTradeTicketView_EditPosition {
            get {
                return ResourceManager.GetString("EditTradeTicketView_EditPosition", resourceCulture);
            }
        }
        
        public static string EditTradeTicketView_ProfitAndLoss {
            get {
                return ResourceManager.GetString("EditTradeTicketView_ProfitAndLoss", resourceCulture);
            }
        }
        
        public static string EditTradeTicketView_Quantity {
            get {
                return ResourceManager.GetString("EditTradeTicketView_Quantity", resourceCulture);
            }
        }
        
        public static string EditTradeTicketView_TradePrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_TradePrice", resourceCulture);
            }
        }
        
        public static string EditTradeTicketView_TriggerPrice {
            get {
                return ResourceManager.GetString("EditTradeTicketView_TriggerPrice", resourceCulture);
            }
        }
        
        public static string EditTradeView_PrimaryTradeBtn {
            get {
                return ResourceManager.GetString("EditTradeView_PrimaryTradeBtn", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmailValidation_MissingMessage is the only key with its prefix. It sorts before every
        /// EmploymentDetails_ key because "Ema" precedes "Emp".
        /// </summary>
        public static string EmailValidation_MissingMessage {
            get {
                return ResourceManager.GetString("EmailValidation_MissingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Band0 is the first of eight band keys numbered 0 through 7. The class has no indexer
        /// over them, so code that turns a band number into text has to pick the property itself.
        /// An index of 8 has no matching key.
        /// </summary>
        public static string EmploymentDetails_Band0 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band0", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Band1 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band1", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Band2 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band2", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Band3 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band3", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Band4 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band4", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Band5 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band5", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Band6 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Band7 is the last band key. Since the suffixes are single digits, alphabetical order and
        /// numeric order agree here. A Band10 entry would break that by sorting between Band1 and
        /// Band2.
        /// </summary>
        public static string EmploymentDetails_Band7 {
            get {
                return ResourceManager.GetString("EmploymentDetails_Band7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several EmploymentDetails_ fields pair a label key with a ValidationError key that sorts
        /// straight after it. These are ComplianceOfficerEmail, EmployerNameAndAddress,
        /// EmploymentDescription, EmploymentStatus, Salary and Savings.
        /// </summary>
        public static string EmploymentDetails_ComplianceOfficerEmail {
            get {
                return ResourceManager.GetString("EmploymentDetails_ComplianceOfficerEmail", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_ComplianceOfficerEmailValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_ComplianceOfficerEmailValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmployerNameAndAddress sorts before EmploymentDescription because "Employe" precedes
        /// "Employm". The two share a long prefix but are unrelated keys.
        /// </summary>
        public static string EmploymentDetails_EmployerNameAndAddress {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmployerNameAndAddress", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmployerNameAndAddressValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmployerNameAndAddressValidationError", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentDescription {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The placeholder key uses "_Placeholder" with an underscore. It therefore sorts between
        /// EmploymentDescription and EmploymentDescriptionValidationError, since the underscore
        /// sorts ahead of 'V'.
        /// </summary>
        public static string EmploymentDetails_EmploymentDescription_Placeholder {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescription_Placeholder", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentDescriptionValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentDescriptionValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmploymentRegulated has no ValidationError partner in this class, unlike the fields
        /// around it. It stands alone between the description group and the status group.
        /// </summary>
        public static string EmploymentDetails_EmploymentRegulated {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentRegulated", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentStatus {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        /// The status options are six keys: Employed, Other, Retired, SelfEmployed, Student and
        /// Unemployed, in alphabetical order. Any order a picker shows them in has to come from the
        /// caller, since this class imposes none beyond key order.
        /// </summary>
        public static string EmploymentDetails_EmploymentStatusEmployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusEmployed", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentStatusOther {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusOther", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentStatusRetired {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusRetired", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentStatusSelfEmployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusSelfEmployed", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentStatusStudent {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusStudent", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_EmploymentStatusUnemployed {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusUnemployed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The status validation error follows the six status options because "V" sorts after "U"
        /// of Unemployed. It is the error text for the status field, not a seventh option.
        /// </summary>
        public static string EmploymentDetails_EmploymentStatusValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_EmploymentStatusValidationError", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Salary {
            get {
                return ResourceManager.GetString("EmploymentDetails_Salary", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_SalaryValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_SalaryValidationError", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_Savings {
            get {
                return ResourceManager.GetString("EmploymentDetails_Savings", resourceCulture);
            }
        }
        
        public static string EmploymentDetails_SavingsValidationError {
            get {
                return ResourceManager.GetString("EmploymentDetails_SavingsValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        /// ValidationErrorsTitle is the one heading key for the EmploymentDetails_ validation
        /// texts. It sorts last in the run because "V" follows "S" of SavingsValidationError.
        /// </summary>
        public static string EmploymentDetails_ValidationErrorsTitle {
            get {
                return ResourceManager.GetString("EmploymentDetails_ValidationErrorsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two EmptyGroupsPlaceholder_ keys, CreateGroup and InviteFriendsDescription, sort
        /// after the EmploymentDetails_ run because "Empt" follows "Empl".
        /// </summary>
        public static string EmptyGroupsPlaceholder_CreateGroup {
            get {
                return ResourceManager.GetString("EmptyGroupsPlaceholder_CreateGroup", resourceCulture);
            }
        }
        
        public static string EmptyGroupsPlaceholder_InviteFriendsDescription {
            get {
                return ResourceManager.GetString("EmptyGroupsPlaceholder_InviteFriendsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EnterGroupCodeView_ keys are DoneButton, Subtitle and Title. They precede the
        /// EnterGroupCodeViewModel_ keys because the underscore after "View" sorts before 'M'.
        /// </summary>
        public static string EnterGroupCodeView_DoneButton {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_DoneButton", resourceCulture);
            }
        }
        
        public static string EnterGroupCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Subtitle", resourceCulture);
            }
        }
        
        public static string EnterGroupCodeView_Title {
            get {
                return ResourceManager.GetString("EnterGroupCodeView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The error body and title use a ViewModel prefix, not a View prefix. A caller must read
        /// these through the EnterGroupCodeViewModel_ properties, because no
        /// EnterGroupCodeView_Error key exists here.
        /// </summary>
        public static string EnterGroupCodeViewModel_ErrorBody {
            get {
                return ResourceManager.GetString("EnterGroupCodeViewModel_ErrorBody", resourceCulture);
            }
        }
        
        public static string EnterGroupCodeViewModel_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterGroupCodeViewModel_ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnterStakeSize is a bare key with no underscore-separated prefix. It still keeps
        /// alphabetical placement, between EnterGroupCode and EnterVerificationCode, because 'S'
        /// falls between 'G' and 'V'.
        /// </summary>
        public static string EnterStakeSize {
            get {
                return ResourceManager.GetString("EnterStakeSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Action_ subset is CheckNumber, CodeViaEmail, ResendCode and Title. It sorts at the
        /// head of the EnterVerificationCodeView_ run because "A" is the earliest first letter
        /// among that view's suffixes.
        /// </summary>
        public static string EnterVerificationCodeView_Action_CheckNumber {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CheckNumber", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_CodeViaEmail {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_CodeViaEmail", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_ResendCode {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_ResendCode", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Action_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Action_Title", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_ErrorMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorMessage", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_ErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// InvalidCode has a Message and Title pair. The view also has a separate ErrorMessage and
        /// ErrorTitle pair and a standalone VerificationCodeErrorTitle, so each failure text is
        /// read through its own key.
        /// </summary>
        public static string EnterVerificationCodeView_InvalidCodeMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeMessage", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_InvalidCodeTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_InvalidCodeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// MissingVerificationCodeDigitsMessage has no Title partner with the same stem. A display
        /// that needs a heading for this case draws it from another key.
        /// </summary>
        public static string EnterVerificationCodeView_MissingVerificationCodeDigitsMessage {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_MissingVerificationCodeDigitsMessage", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_NoCodeButton {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_NoCodeButton", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_Subtitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title and Subtitle here are the verification screen's own heading keys, separate from
        /// Action_Title above. The "Action_" segment makes those two distinct entries.
        /// </summary>
        public static string EnterVerificationCodeView_Title {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_Title", resourceCulture);
            }
        }
        
        public static string EnterVerificationCodeView_VerificationCodeErrorTitle {
            get {
                return ResourceManager.GetString("EnterVerificationCodeView_VerificationCodeErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExecutionAccount_SignUpErrorsTitle sorts before the ExecutionAccountSetupView_ keys
        /// because the underscore after "Account" precedes 'S'. The two prefixes differ by that one
        /// character and are separate key families.
        /// </summary>
        public static string ExecutionAccount_SignUpErrorsTitle {
            get {
                return ResourceManager.GetString("ExecutionAccount_SignUpErrorsTitle", resourceCulture);
            }
        }
        
        public static string ExecutionAccountSetupView_Description {
            get {
                return ResourceManager.GetString("ExecutionAccountSetupView_Description", resourceCulture);
            }
        }
        
        public static string ExecutionAccountSetupView_Title {
            get {
                return ResourceManager.GetString("ExecutionAccountSetupView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExecutionProvider_ keys are CityIndex and InterTrader. Each is a separate lookup, so
        /// callers that choose a provider label pick the property that matches.
        /// </summary>
        public static string ExecutionProvider_CityIndex {
            get {
                return ResourceManager.GetString("ExecutionProvider_CityIndex", resourceCulture);
            }
        }
        
        public static string ExecutionProvider_InterTrader {
            get {
                return ResourceManager.GetString("ExecutionProvider_InterTrader", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExpandedTradeCard_ has fifteen keys: Closed, HitLimit, HitStop, MarginCallClosed, Open,
        /// OrderCancelled, OrderOpen, OrderShared, OrderTriggered, OrderUpdated, PartClosed,
        /// Remaining, TradeShared, UpdatedLimit and UpdatedStop.
        /// </summary>
        public static string ExpandedTradeCard_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Closed", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitLimit", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_HitStop", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_MarginCallClosed", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Open", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderCancelled", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderOpen", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderShared", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderTriggered", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_OrderUpdated", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_PartClosed", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_Remaining", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_TradeShared", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedLimit", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCard_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCard_UpdatedStop", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExpandedTradeCardCurrentUser_ repeats the same fifteen suffixes as ExpandedTradeCard_,
        /// one for one. A suffix added to one family without the other leaves the two lists out of
        /// step. For example, PartClosed resolves as both ExpandedTradeCard_PartClosed and
        /// ExpandedTradeCardCurrentUser_PartClosed.
        /// </summary>
        public static string ExpandedTradeCardCurrentUser_Closed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Closed", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_HitLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitLimit", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_HitStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_HitStop", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_MarginCallClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_MarginCallClosed", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_Open {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Open", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_OrderCancelled {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderCancelled", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_OrderOpen {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderOpen", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_OrderShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderShared", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_OrderTriggered {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderTriggered", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_OrderUpdated {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_OrderUpdated", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_PartClosed {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_PartClosed", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_Remaining {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_Remaining", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_TradeShared {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_TradeShared", resourceCulture);
            }
        }
        
        public static string ExpandedTradeCardCurrentUser_UpdatedLimit {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedLimit", resourceCulture);
            }
        }
        
        /// <summary>
        /// UpdatedStop ends the CurrentUser family, matching the last key of ExpandedTradeCard_, so
        /// the two fifteen-key lists end on the same suffix.
        /// </summary>
        public static string ExpandedTradeCardCurrentUser_UpdatedStop {
            get {
                return ResourceManager.GetString("ExpandedTradeCardCurrentUser_UpdatedStop", resourceCulture);
            }
        }
        
        /// <summary>
        /// FeedbackView_ precedes FeedListView_ because the ordering ignores case and 'b' sorts
        /// before 'L'. An ordinal comparison would reverse the two.
        /// </summary>
        public static string FeedbackView_ConfirmCommand {
            get {
                return ResourceManager.GetString("FeedbackView_ConfirmCommand", resourceCulture);
            }
        }
        
        public static string FeedbackView_Instruction {
            get {
                return ResourceManager.GetString("FeedbackView_Instruction", resourceCulture);
            }
        }
        
        public static string FeedbackView_MorePlaceholder {
            get {
                return ResourceManager.GetString("FeedbackView_MorePlaceholder", resourceCulture);
            }
        }
        
        public static string FeedbackView_SubjectPlaceholder {
            get {
                return ResourceManager.GetString("FeedbackView_SubjectPlaceholder", resourceCulture);
            }
        }
        
        public static string FeedbackView_Title {
            get {
                return ResourceManager.GetString("FeedbackView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The empty-state keys, EmptySubtitle and EmptyTitle, and the view Title are separate
        /// lookups. Showing an empty feed reads the two empty keys, which sort before Title because
        /// "E" precedes "T".
        /// </summary>
        public static string FeedListView_EmptySubtitle {
            get {
                return ResourceManager.GetString("FeedListView_EmptySubtitle", resourceCulture);
            }
        }
        
        public static string FeedListView_EmptyTitle {
            get {
                return ResourceManager.GetString("FeedListView_EmptyTitle", resourceCulture);
            }
        }
        
        public static string FeedListView_Title {
            get {
                return ResourceManager.GetString("FeedListView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// FeedTrade_EventDescription_ holds sixteen keys, and its suffixes differ from the
        /// ExpandedTradeCard_ set. It has Cancelled, Filled, MarketExpiryClosed, Pending, Shared
        /// and Triggered, and it has no OrderOpen. Swapping the prefix of a trade-card key can
        /// therefore miss: FeedTrade_EventDescription_OrderOpen does not exist.
        /// </summary>
        public static string FeedTrade_EventDescription_Cancelled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Cancelled", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_Closed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Closed", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_Filled {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Filled", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_HitLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitLimit", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_HitStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_HitStop", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_MarginCallClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarginCallClosed", resourceCulture);
            }
        }
        
        /// <summary>
        /// MarketExpiryClosed appears only in this family. Neither ExpandedTradeCard_ nor
        /// ExpandedTradeCardCurrentUser_ has a matching suffix, so a trade-card mapping of this
        /// event has no key to land on.
        /// </summary>
        public static string FeedTrade_EventDescription_MarketExpiryClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_MarketExpiryClosed", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_Open {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Open", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_OrderUpdated {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_OrderUpdated", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_PartClosed {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_PartClosed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pending and Filled have no counterpart in the trade-card families. Remaining,
        /// PartClosed, HitLimit and HitStop appear in all three families under the same suffix.
        /// </summary>
        public static string FeedTrade_EventDescription_Pending {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Pending", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_Remaining {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Remaining", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_Shared {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Shared", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_Triggered {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_Triggered", resourceCulture);
            }
        }
        
        public static string FeedTrade_EventDescription_UpdatedLimit {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedLimit", resourceCulture);
            }
        }
        
        /// <summary>
        /// UpdatedStop is the last accessor. Because the class closes right after it, any key
        /// sorting after "FeedTrade_EventDescription_UpdatedStop" goes here to keep the
        /// alphabetical order.
        /// </summary>
        public static string FeedTrade_EventDescription_UpdatedStop {
            get {
                return ResourceManager.GetString("FeedTrade_EventDescription_UpdatedStop", resourceCulture);
            }
        }
    }
}
