#pragma warning disable 1591

namespace Obberio.UI.Core.Resx {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources_mn {
        
        /// <summary>
        ///   Looks up a localized string similar to Svarer du positivt?.
        /// </summary>
        internal static string RiskProfilingViewModel_Risk_Q20_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nej Tak.
        /// </summary>
        internal static string RiskProfilingViewModel_Risk_Q20_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Et band eller en investeringskonto indeholder et bestemt antal børsnoterede værdipapirer, der gør det muligt at kortlægge deres udvikling i løbet af en vis tidsperiode..
        /// </summary>
        internal static string RiskProfilingViewModel_Risk_Q20_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Risk_Q20_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vælg en Mulighed.
        /// </summary>
        internal static string RiskProfilingViewModel_SelectOption {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_SelectOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meget positiv.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positiv.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neutral.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negativ.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meget negativ.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ved ikke han.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_A6 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_A6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Din orientering holdning.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q21_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q21_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beskrivelsen som et voldsomt tab skeler.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q22_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beskrivelsen store tab skeler.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q22_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Den service lægeattest moderat tab skeler.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q22_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Den beskrivelsen små tab skeler.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q22_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miles ingen tab.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q22_A5 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mulige tab.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q22_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q22_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Under 5 procent.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q23_A1 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mellem 5 % til 10 %.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q23_A2 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mellem 10% til 30 %.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q23_A3 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mere end 30 %.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q23_A4 {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hvis vi antager, at du låner penge til at foretage denne investering (”investering med gearing”), og den dramatisk falder i værdi, ville leje og rente af lånet være sjældne, i forhold til den tid du har investeret i den, til at betyde, hvor pengene dvs. den måde havde du planlagt, hvor mange penge vil du miste i prisen i forhold til den oprindelige udgør investering sandsynligvis være?.
        /// </summary>
        internal static string RiskProfilingViewModel_Suitable_Q23_Q {
            get {
                return ResourceManager.GetString("RiskProfilingViewModel_Suitable_Q23_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Placeringer i visse specifikke instrumenter, f.eks aktier og obligationer kan udgøre en vis risiko..
        /// </summary>
        internal static string RiskWarning_Message {
            get {
                return ResourceManager.GetString("RiskWarning_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to
        ///Tab på markedet for udenlandsk valuta og aktiemarkedet kan være betydelige i både de begrænsninger på handel med oplysninger til investorerne.
        /// </summary>
        internal static string RiskWarning_Stats {
            get {
                return ResourceManager.GetString("RiskWarning_Stats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Risiko advarsel.
        /// </summary>
        internal static string RiskWarning_Title {
            get {
                return ResourceManager.GetString("RiskWarning_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontooplysninger.
        /// </summary>
        internal static string SettingsView_AccountInformationButton {
            get {
                return ResourceManager.GetString("SettingsView_AccountInformationButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slet Konto.
        /// </summary>
        internal static string SettingsView_DeleteAccountCommand {
            get {
                return ResourceManager.GetString("SettingsView_DeleteAccountCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommentarer.
        /// </summary>
        internal static string SettingsView_NotificationSettings_Comments {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Følgere handler.
        /// </summary>
        internal static string SettingsView_NotificationSettings_FollowersTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_FollowersTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gruppens beskeder.
        /// </summary>
        internal static string SettingsView_NotificationSettings_GroupMessages {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_GroupMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifikationer Indstillinger.
        /// </summary>
        internal static string SettingsView_NotificationSettings_Title {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gridesindstillinger ikke kunne gemme på dette tidspunkt..
        /// </summary>
        internal static string SettingsView_NotificationSettings_UnableToSaveMessage {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_UnableToSaveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dine handler.
        /// </summary>
        internal static string SettingsView_NotificationSettings_YourTrades {
            get {
                return ResourceManager.GetString("SettingsView_NotificationSettings_YourTrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fjern begrænsning.
        /// </summary>
        internal static string SettingsView_RemoveRestrictionButton {
            get {
                return ResourceManager.GetString("SettingsView_RemoveRestrictionButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontakt venligst din mægler, hvis du stadig ser denne fejl..
        /// </summary>
        internal static string SettingsView_RemoveRestrictionErrorBody {
            get {
                return ResourceManager.GetString("SettingsView_RemoveRestrictionErrorBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to der opstod en fejl under forsøg på at deaktivere begrænset tilstand.
        /// </summary>
        internal static string SettingsView_RemoveRestrictionErrorTitle {
            get {
                return ResourceManager.GetString("SettingsView_RemoveRestrictionErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begrænset tilstand.
        /// </summary>
        internal static string SettingsView_RestrictedModeButton {
            get {
                return ResourceManager.GetString("SettingsView_RestrictedModeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indstillinger.
        /// </summary>
        internal static string SettingsView_Title {
            get {
                return ResourceManager.GetString("SettingsView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopi.
        /// </summary>
        internal static string Share_CopyAction {
            get {
                return ResourceManager.GetString("Share_CopyAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send et link til {AffiliateName}.
        /// </summary>
        internal static string Share_LinkMessage {
            get {
                return ResourceManager.GetString("Share_LinkMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string Share_PrimaryAction {
            get {
                return ResourceManager.GetString("Share_PrimaryAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {AffiliateName} inviterer dig.
        /// </summary>
        internal static string Share_Title {
            get {
                return ResourceManager.GetString("Share_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der er et problem med bookingen af din ordre. Ordren er ikke blevet sendt til din mægler. Prøv venligst igen på ordre side.
        /// </summary>
        internal static string SharedTradeViewModel_BookingErrorDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_BookingErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem med booking af din ordre.
        /// </summary>
        internal static string SharedTradeViewModel_BookingErrorTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_BookingErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Din ordre blev ikke sendt korrekt pga. et forbindelsesproblem. Prøv venligst igen på ordresiden..
        /// </summary>
        internal static string SharedTradeViewModel_ConnectionErrorDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ConnectionErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Din ordre blev ikke sendt korrekt.
        /// </summary>
        internal static string SharedTradeViewModel_ConnectionErrorTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ConnectionErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der er et problem med at sende din ordre og vi har endnu ikke bekræftelse på, at det er blevet modtaget af din mægler. Tjek venligst bogføring for at se om din ordre har fremgår, eller du kan prøve igen fra ordre side..
        /// </summary>
        internal static string SharedTradeViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Booking henrettelse problem.
        /// </summary>
        internal static string SharedTradeViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Din ordre blev ikke bekræftet af din mægler.. Prøv venligst igen på ordre side..
        /// </summary>
        internal static string SharedTradeViewModel_MissingMarketInfoDescription {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_MissingMarketInfoDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Din ordre blev ikke sendt korrekt.
        /// </summary>
        internal static string SharedTradeViewModel_MissingMarketInfoTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_MissingMarketInfoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordre Bekræftelse.
        /// </summary>
        internal static string SharedTradeViewModel_OrderCreatedTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_OrderCreatedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Åben.
        /// </summary>
        internal static string SharedTradeViewModel_PositionOpenedTitle {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_PositionOpenedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vis.
        /// </summary>
        internal static string SharedTradeViewModel_View {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vis Position.
        /// </summary>
        internal static string SharedTradeViewModel_ViewPositions {
            get {
                return ResourceManager.GetString("SharedTradeViewModel_ViewPositions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vælg et sted at dele.
        /// </summary>
        internal static string ShareGroupCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tjek ud {GroupName} på {AffiliateName} - Sociale Trading Application.
        /// </summary>
        internal static string ShareGroupCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupper side.
        /// </summary>
        internal static string ShareGroupCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareGroupCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vælg en måde at dele.
        /// </summary>
        internal static string ShareMarketCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag et kig på {MarketName} på {AffiliateName} handle til at kopiere sociale trading app – indlæg til Hop På med alle de bedste traders.
        /// </summary>
        internal static string ShareMarketCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sider uddannelse.
        /// </summary>
        internal static string ShareMarketCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareMarketCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rdre.
        /// </summary>
        internal static string ShareOrder_Caption {
            get {
                return ResourceManager.GetString("ShareOrder_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vælg en måde at dele.
        /// </summary>
        internal static string ShareProfileCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag et kig på {UserDisplayName} på {AffiliateName} Sociale Trading App to kopi deres forudgående handler.
        /// </summary>
        internal static string ShareProfileCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brugerens profil.
        /// </summary>
        internal static string ShareProfileCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareProfileCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forretning.
        /// </summary>
        internal static string ShareTrade_Caption {
            get {
                return ResourceManager.GetString("ShareTrade_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vælg en måde at dele.
        /// </summary>
        internal static string ShareTradeCommand_ShareChooserTitle {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareChooserTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tjek ud {TicketId} på {AffiliateName} - Sociale Trading Application.
        /// </summary>
        internal static string ShareTradeCommand_ShareDescriptionFormatString {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareDescriptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handel Detaljer.
        /// </summary>
        internal static string ShareTradeCommand_ShareTitle {
            get {
                return ResourceManager.GetString("ShareTradeCommand_ShareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ingen aktive signaler.
        /// </summary>
        internal static string SignalsView_EmptyViewHeader {
            get {
                return ResourceManager.GetString("SignalsView_EmptyViewHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vi kræver et nummer, så din account mulighed for nem adgang den næste gang du logger ind..
        /// </summary>
        internal static string SignUpAddNumberView_Subtitle {
            get {
                return ResourceManager.GetString("SignUpAddNumberView_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to En ansøgning er i øjeblikket i gang.
        /// </summary>
        internal static string SignupApplicationHasError_Heading {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Og ansøgninger er blevet noteret. Hvis du har spørgsmål kontakt da {AffiliateName} for at sikre forretningshandlinger tages korrekt lige på.
        /// </summary>
        internal static string SignupApplicationHasError_Message {
            get {
                return ResourceManager.GetString("SignupApplicationHasError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to nu fortsætte med prøveKonto.
        /// </summary>
        internal static string SignUpEndView_ContinueDemo {
            get {
                return ResourceManager.GetString("SignUpEndView_ContinueDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vis Live Konto Detaljer.
        /// </summary>
        internal static string SignUpEndView_LiveAccount {
            get {
                return ResourceManager.GetString("SignUpEndView_LiveAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mentor Kode.
        /// </summary>
        internal static string SignUpEndView_MentorCode {
            get {
                return ResourceManager.GetString("SignUpEndView_MentorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tillykke.
        /// </summary>
        internal static string SignUpEndView_Title {
            get {
                return ResourceManager.GetString("SignUpEndView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Du har gennemført vores{AffiliateName} tilmelding.
        /// </summary>
        internal static string SignUpEndView_TitleFormatString {
            get {
                return ResourceManager.GetString("SignUpEndView_TitleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Lyd og understøttende materialer til at være accepteret, før du starter handelens adgang live account.*.
        /// </summary>
        internal static string SignUpTrade_CopyLabel {
            get {
                return ResourceManager.GetString("SignUpTrade_CopyLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Færdig.
        /// </summary>
        internal static string SignUpTrade_Done {
            get {
                return ResourceManager.GetString("SignUpTrade_Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invers(Inverserd).
        /// </summary>
        internal static string SignUpTrade_InverseLabel {
            get {
                return ResourceManager.GetString("SignUpTrade_InverseLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trin {StepNumber} af 10.
        /// </summary>
        internal static string SignUpTrade_StepNumber {
            get {
                return ResourceManager.GetString("SignUpTrade_StepNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Uddannelses Adgang.
        /// </summary>
        internal static string SignUpTrade_Title {
            get {
                return ResourceManager.GetString("SignUpTrade_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opgradere Min Konto.
        /// </summary>
        internal static string SignUpTrade_Upgrade {
            get {
                return ResourceManager.GetString("SignUpTrade_Upgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vi kræver et nummer, så din account mulighed for nem adgang den næste gang du logger ind..
        /// </summary>
        internal static string SignUpView_AddPhoneNumberTitle {
            get {
                return ResourceManager.GetString("SignUpView_AddPhoneNumberTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allerede har vi en konto?.
        /// </summary>
        internal static string SignUpView_AlreadyHaveAnAccount {
            get {
                return ResourceManager.GetString("SignUpView_AlreadyHaveAnAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortsæt.
        /// </summary>
        internal static string SignUpView_Continue {
            get {
                return ResourceManager.GetString("SignUpView_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Handle Min.
        /// </summary>
        internal static string SignUpView_CreateAccount {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lad os begynde at oprette din.
        /// </summary>
        internal static string SignUpView_CreateAccountSubtitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opret Konto.
        /// </summary>
        internal static string SignUpView_CreateAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_CreateAccountTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det ser ud til at du allerede har en Hop På konto. Link din eksisterende konto til denne App Ved at vælge &quot;Link konto&quot;?.
        /// </summary>
        internal static string SignUpView_DuplicateAccountLinkErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_DuplicateAccountLinkErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der opstod en fejl, mens Tilmelding til venligst forsøg igen..
        /// </summary>
        internal static string SignUpView_RegisterErrorMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registreringsfejl.
        /// </summary>
        internal static string SignUpView_RegisterErrorTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Det ser ud til at du allerede har en konto, når han forsøger at oprette din konto, link kontoen ved at trykke sidste skærm.
        /// </summary>
        internal static string SignUpView_RegisterExistingAccountMessage {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link konto.
        /// </summary>
        internal static string SignUpView_RegisterExistingAccountTitle {
            get {
                return ResourceManager.GetString("SignUpView_RegisterExistingAccountTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hvis du vil oprette en konto med Hop På, sikre dig at du er i besiddelse af delingsoplysninger indtil du har lov af din mægler..
        /// </summary>
        internal static string SignUpView_SharingInfo {
            get {
                return ResourceManager.GetString("SignUpView_SharingInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allerede Har Konto?.
        /// </summary>
        internal static string SignUpView_SignIn {
            get {
                return ResourceManager.GetString("SignUpView_SignIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indtast verifikationskode.
        /// </summary>
        internal static string SignUpView_VerificationTitle {
            get {
                return ResourceManager.GetString("SignUpView_VerificationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ved at bekræfte..
        /// </summary>
        internal static string SignUpView_VerifyButton {
            get {
                return ResourceManager.GetString("SignUpView_VerifyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indsådt er ikke godkendt.
        /// </summary>
        internal static string StakeSizeCannotBeNegative {
            get {
                return ResourceManager.GetString("StakeSizeCannotBeNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indsadt er større end det maksimale tilladte.
        /// </summary>
        internal static string StakeSizeGreaterThanMax {
            get {
                return ResourceManager.GetString("StakeSizeGreaterThanMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indsatsen er mindre end det mindste tilladte.
        /// </summary>
        internal static string StakeSizeLessThanMin {
            get {
                return ResourceManager.GetString("StakeSizeLessThanMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konto åben PP&amp;L.
        /// </summary>
        internal static string Stats_AccountOpenPnl {
            get {
                return ResourceManager.GetString("Stats_AccountOpenPnl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konto PP&amp;L.
        /// </summary>
        internal static string Stats_AccountPnl {
            get {
                return ResourceManager.GetString("Stats_AccountPnl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maks Drawdown.
        /// </summary>
        internal static string Stats_MaxDrawdownLabel {
            get {
                return ResourceManager.GetString("Stats_MaxDrawdownLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rentabilitet.
        /// </summary>
        internal static string Stats_ProfitabilityLabel {
            get {
                return ResourceManager.GetString("Stats_ProfitabilityLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Vende.
        /// </summary>
        internal static string Stats_ReturnLabel {
            get {
                return ResourceManager.GetString("Stats_ReturnLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to www.stripe.com.
        /// </summary>
        internal static string StripeWebsite {
            get {
                return ResourceManager.GetString("StripeWebsite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to <promise:s0>SubscriptionCost</promise:s0>.
        /// </summary>
        internal static string SubscriptionCost {
            get {
                return ResourceManager.GetString("SubscriptionCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acceptere Betalinger.
        /// </summary>
        internal static string SubscriptionsView_AcceptPayments {
            get {
                return ResourceManager.GetString("SubscriptionsView_AcceptPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nyt Abonnement.
        /// </summary>
        internal static string SubscriptionsView_AddButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_AddButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slutter App tilsluttet til Stribe.
        /// </summary>
        internal static string SubscriptionsView_Connected {
            get {
                return ResourceManager.GetString("SubscriptionsView_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oprette et set Betalingen Hjemmeside.
        /// </summary>
        internal static string SubscriptionsView_CreateButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betaling Detaljer.
        /// </summary>
        internal static string SubscriptionsView_PaymentDetails {
            get {
                return ResourceManager.GetString("SubscriptionsView_PaymentDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adgang til Stribe API endnu ikke blevet angivet.
        /// </summary>
        internal static string SubscriptionsView_PaymentDetailsNotSet {
            get {
                return ResourceManager.GetString("SubscriptionsView_PaymentDetailsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abonnementer Indstillinger.
        /// </summary>
        internal static string SubscriptionsView_Title {
            get {
                return ResourceManager.GetString("SubscriptionsView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opdater.
        /// </summary>
        internal static string SubscriptionsView_UpdateButton {
            get {
                return ResourceManager.GetString("SubscriptionsView_UpdateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to <promise:s0>SubscriptionType</promise:s0>.
        /// </summary>
        internal static string SubscriptionType {
            get {
                return ResourceManager.GetString("SubscriptionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Årligt.
        /// </summary>
        internal static string SubscriptionType_Annually {
            get {
                return ResourceManager.GetString("SubscriptionType_Annually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Månedlig.
        /// </summary>
        internal static string SubscriptionType_Monthly {
            get {
                return ResourceManager.GetString("SubscriptionType_Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Engangsbetaling.
        /// </summary>
        internal static string SubscriptionType_OneOff {
            get {
                return ResourceManager.GetString("SubscriptionType_OneOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abonnementer Typer.
        /// </summary>
        internal static string SubscriptionType_PickerTitle {
            get {
                return ResourceManager.GetString("SubscriptionType_PickerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tjek gruppen og deres traders.
        /// </summary>
        internal static string SubscriptionTypeDescription_Monthly {
            get {
                return ResourceManager.GetString("SubscriptionTypeDescription_Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to De vil påbegyndes, og afsluttes i et.
        /// </summary>
        internal static string SubscriptionTypeDescription_OneOff {
            get {
                return ResourceManager.GetString("SubscriptionTypeDescription_OneOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Følge.
        /// </summary>
        internal static string SuggestedView_Follow_ButtonText {
            get {
                return ResourceManager.GetString("SuggestedView_Follow_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupper.
        /// </summary>
        internal static string SuggestedView_GroupsHeading {
            get {
                return ResourceManager.GetString("SuggestedView_GroupsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilslutte.
        /// </summary>
        internal static string SuggestedView_Join_ButtonText {
            get {
                return ResourceManager.GetString("SuggestedView_Join_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skal godkendes støtte gruppe administrator før du kan deltage. Du bør få en meddelelse, når du er blevet godkendt..
        /// </summary>
        internal static string SuggestedView_JoinError_Message {
            get {
                return ResourceManager.GetString("SuggestedView_JoinError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilslutte Kræver Administrator Godkendelse.
        /// </summary>
        internal static string SuggestedView_JoinError_Title {
            get {
                return ResourceManager.GetString("SuggestedView_JoinError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medlemmer.
        /// </summary>
        internal static string SuggestedView_MembersHeading {
            get {
                return ResourceManager.GetString("SuggestedView_MembersHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forslag Grupper og Medlemmer.
        /// </summary>
        internal static string SuggestedView_Title {
            get {
                return ResourceManager.GetString("SuggestedView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View alle.
        /// </summary>
        internal static string SuggestedView_ViewAll {
            get {
                return ResourceManager.GetString("SuggestedView_ViewAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mine Grupper.
        /// </summary>
        internal static string SupportGroupsListView_Title {
            get {
                return ResourceManager.GetString("SupportGroupsListView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aftale Og Fortsæt.
        /// </summary>
        internal static string TermsView_AgreeAndContinue {
            get {
                return ResourceManager.GetString("TermsView_AgreeAndContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administreres Af.
        /// </summary>
        internal static string TermsView_ManagedBy {
            get {
                return ResourceManager.GetString("TermsView_ManagedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized name of the managing company.
        /// </summary>
        internal static string TermsView_ObberioExchangeLtd {
            get {
                return ResourceManager.GetString("TermsView_ObberioExchangeLtd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized firm reference number text.
        /// </summary>
        internal static string TermsView_ObberioFirmReference {
            get {
                return ResourceManager.GetString("TermsView_ObberioFirmReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enige vilkår og Betingelser, Fortrolighedspolitik og Risiko varsel.
        /// </summary>
        internal static string TermsView_Policy_AgreeTerms {
            get {
                return ResourceManager.GetString("TermsView_Policy_AgreeTerms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortrolighedspolitik.
        /// </summary>
        internal static string TermsView_Policy_PrivacyPolicy {
            get {
                return ResourceManager.GetString("TermsView_Policy_PrivacyPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vilkår og Betingelser.
        /// </summary>
        internal static string TermsView_Policy_TermsConditions {
            get {
                return ResourceManager.GetString("TermsView_Policy_TermsConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TermsAndConditions/TermsAndConditionsUri.
        /// </summary>
        internal static string TermsView_Policy_WhiteLabelTermsConditionsUri {
            get {
                return ResourceManager.GetString("TermsView_Policy_WhiteLabelTermsConditionsUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velkommen til {AffiliateName} Sociale.
        /// </summary>
        internal static string TermsView_Welcome {
            get {
                return ResourceManager.GetString("TermsView_Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Annulleret ordre.
        /// </summary>
        internal static string TradeActionButton_ClosedTradeCancelledOrderText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeCancelledOrderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luk til break-even.
        /// </summary>
        internal static string TradeActionButton_ClosedTradeEvenText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeEvenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luk med et tab.
        /// </summary>
        internal static string TradeActionButton_ClosedTradeLossText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeLossText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luk med en Profit.
        /// </summary>
        internal static string TradeActionButton_ClosedTradeProfitText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeProfitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luk handlen.
        /// </summary>
        internal static string TradeActionButton_ClosedTradeText {
            get {
                return ResourceManager.GetString("TradeActionButton_ClosedTradeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tæt.
        /// </summary>
        internal static string TradeActionButton_CloseText {
            get {
                return ResourceManager.GetString("TradeActionButton_CloseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Placer kopi.
        /// </summary>
        internal static string TradeActionButton_CopyText {
            get {
                return ResourceManager.GetString("TradeActionButton_CopyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handle Detaljer.
        /// </summary>
        internal static string TradeActionButton_EditText {
            get {
                return ResourceManager.GetString("TradeActionButton_EditText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inverterede.
        /// </summary>
        internal static string TradeActionButton_InverseText {
            get {
                return ResourceManager.GetString("TradeActionButton_InverseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordren er i kø. Du vil modta en notifikation, når det er blevet ændret..
        /// </summary>
        internal static string TradeCloseView_CancelOrderBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_CancelOrderBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Placere bliver er i kø. Du vil modtage en notifikation, når de er blevet lukkede..
        /// </summary>
        internal static string TradeCloseView_CloseTradeBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_CloseTradeBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indtast Pris.
        /// </summary>
        internal static string TradeCloseView_EntryPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_EntryPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Placer markedskurs til rådighed. Låser og luk handler noter submits.
        /// </summary>
        internal static string TradeCloseView_GetMarketAlert_Message {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Markeds Pris er ikke tilgængelig.
        /// </summary>
        internal static string TradeCloseView_GetMarketAlert_Title {
            get {
                return ResourceManager.GetString("TradeCloseView_GetMarketAlert_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grænse:.
        /// </summary>
        internal static string TradeCloseView_Limit {
            get {
                return ResourceManager.GetString("TradeCloseView_Limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0).
        /// </summary>
        internal static string TradeCloseView_LimitProfitDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_LimitProfitDefaultVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to delvis Luk Handler.
        /// </summary>
        internal static string TradeCloseView_PartCloseTradeBtn {
            get {
                return ResourceManager.GetString("TradeCloseView_PartCloseTradeBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PL (estimeret).
        /// </summary>
        internal static string TradeCloseView_PL {
            get {
                return ResourceManager.GetString("TradeCloseView_PL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type i Antal.
        /// </summary>
        internal static string TradeCloseView_Quantity {
            get {
                return ResourceManager.GetString("TradeCloseView_Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop (Stå Tab):.
        /// </summary>
        internal static string TradeCloseView_Stop {
            get {
                return ResourceManager.GetString("TradeCloseView_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0).
        /// </summary>
        internal static string TradeCloseView_StopLossDefaultVal {
            get {
                return ResourceManager.GetString("TradeCloseView_StopLossDefaultVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger pris (ordrer).
        /// </summary>
        internal static string TradeCloseView_TriggerPrice {
            get {
                return ResourceManager.GetString("TradeCloseView_TriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommentarer.
        /// </summary>
        internal static string TradeDetailView_CommentsHeader {
            get {
                return ResourceManager.GetString("TradeDetailView_CommentsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Billet: {TicketId}.
        /// </summary>
        internal static string TradeDetailView_TitleFormatString {
            get {
                return ResourceManager.GetString("TradeDetailView_TitleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Historie.
        /// </summary>
        internal static string TradeDetailView_TradeHistoryHeader {
            get {
                return ResourceManager.GetString("TradeDetailView_TradeHistoryHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Et Udtrykt Noter.
        /// </summary>
        internal static string TradeDetailView_ViewComment {
            get {
                return ResourceManager.GetString("TradeDetailView_ViewComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seks Udtrykt Noter.
        /// </summary>
        internal static string TradeDetailView_ViewComments {
            get {
                return ResourceManager.GetString("TradeDetailView_ViewComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der skete en fejl. Gør venligst en anden grafen slutter Tidsramme..
        /// </summary>
        internal static string TradeDetailViewChart_ChartError {
            get {
                return ResourceManager.GetString("TradeDetailViewChart_ChartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loader......
        /// </summary>
        internal static string TradeDetailViewChart_ChartLoading {
            get {
                return ResourceManager.GetString("TradeDetailViewChart_ChartLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der er ingen graf data til {Symbol} i tidsrammen Valgte {TimeFrame}.  Hvis du vil overføre dine egne karton Citater opdatering er.
        /// </summary>
        internal static string TradeDetailViewChart_ChartNoData {
            get {
                return ResourceManager.GetString("TradeDetailViewChart_ChartNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skriv en pris, at tilbage over bid, blandt den eller ask for prisen ved klik på typen BUY, SELL eller grænse..
        /// </summary>
        internal static string TradeDirectionNotSelected_Detail {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TS Betingede Kommentar.
        /// </summary>
        internal static string TradeDirectionNotSelected_Title {
            get {
                return ResourceManager.GetString("TradeDirectionNotSelected_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indstillinger Påskluddet.
        /// </summary>
        internal static string TradeEditOrClosePageViewModel_IndeterminateBookingDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePageViewModel_IndeterminateBookingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bøvlete Bogføringen.
        /// </summary>
        internal static string TradeEditOrClosePageViewModel_IndeterminateBookingTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePageViewModel_IndeterminateBookingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begge pris niveauer vellykket redigeret.
        /// </summary>
        internal static string TradeEditOrClosePositionViewModel_BothEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_BothEditCompleteDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opdateret Pris Niveauer.
        /// </summary>
        internal static string TradeEditOrClosePositionViewModel_BothEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_BothEditCompleteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grænse prisen blev opdateret. Tjek hop på for at få opdateringer omkring din ordres status..
        /// </summary>
        internal static string TradeEditOrClosePositionViewModel_LimitEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_LimitEditCompleteDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grænse Opdateret Pris.
        /// </summary>
        internal static string TradeEditOrClosePositionViewModel_LimitEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_LimitEditCompleteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordre prisen blev opdateret. Tjek hop på for at få opdateringer omkring din ordres status..
        /// </summary>
        internal static string TradeEditOrClosePositionViewModel_OrderEditCompleteDescription {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditCompleteDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Udtrykkes af prisændring.
        /// </summary>
        internal static string TradeEditOrClosePositionViewModel_OrderEditCompleteTitle {
            get {
                return ResourceManager.GetString("TradeEditOrClosePositionViewModel_OrderEditCompleteTitle", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
