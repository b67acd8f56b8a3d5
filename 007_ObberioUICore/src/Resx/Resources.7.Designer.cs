namespace Obberio.UI.Core.Resx
{
    public partial class Resources {
        
        public static string IOS_App_Link {
            get {
                return ResourceManager.GetString("IOS_App_Link", resourceCulture);
            }
        }
        
        public static string Android_App_Link {
            get {
                return ResourceManager.GetString("Android_App_Link", resourceCulture);
            }
        }
        
        public static string AccountProfileView_LegalsButton {
            get {
                return ResourceManager.GetString("AccountProfileView_LegalsButton", resourceCulture);
            }
        }
        
        public static string LegalsView_Title {
            get {
                return ResourceManager.GetString("LegalsView_Title", resourceCulture);
            }
        }
        
        public static string LegalsView_Introduction {
            get {
                return ResourceManager.GetString("LegalsView_Introduction", resourceCulture);
            }
        }
        
        public static string LegalsView_PrivacyPolicy {
            get {
                return ResourceManager.GetString("LegalsView_PrivacyPolicy", resourceCulture);
            }
        }
        
        public static string LegalsView_TermsAndConditions {
            get {
                return ResourceManager.GetString("LegalsView_TermsAndConditions", resourceCulture);
            }
        }
        
        public static string LegalsView_RiskWarning {
            get {
                return ResourceManager.GetString("LegalsView_RiskWarning", resourceCulture);
            }
        }
        
        public static string LegalsView_ConflictOfInterest {
            get {
                return ResourceManager.GetString("LegalsView_ConflictOfInterest", resourceCulture);
            }
        }
        
        public static string LegalsView_ComplaintsPolicy {
            get {
                return ResourceManager.GetString("LegalsView_ComplaintsPolicy", resourceCulture);
            }
        }
        
        public static string LegalsView_OrdersAndBestExecutionPolicy {
            get {
                return ResourceManager.GetString("LegalsView_OrdersAndBestExecutionPolicy", resourceCulture);
            }
        }
        
        public static string LegalsView_PrivacyPolicy_ObberioUri {
            get {
                return ResourceManager.GetString("LegalsView_PrivacyPolicy_ObberioUri", resourceCulture);
            }
        }
        
        public static string LegalsView_TermsAndConditions_ObberioUri {
            get {
                return ResourceManager.GetString("LegalsView_TermsAndConditions_ObberioUri", resourceCulture);
            }
        }
        
        public static string LegalsView_RiskWarning_ObberioUri {
            get {
                return ResourceManager.GetString("LegalsView_RiskWarning_ObberioUri", resourceCulture);
            }
        }
        
        public static string LegalsView_ConflictOfInterest_ObberioUri {
            get {
                return ResourceManager.GetString("LegalsView_ConflictOfInterest_ObberioUri", resourceCulture);
            }
        }
        
        public static string LegalsView_ComplaintsPolicy_ObberioUri {
            get {
                return ResourceManager.GetString("LegalsView_ComplaintsPolicy_ObberioUri", resourceCulture);
            }
        }
        
        public static string LegalsView_OrdersAndBestExecutionPolicy_ObberioUri {
            get {
                return ResourceManager.GetString("LegalsView_OrdersAndBestExecutionPolicy_ObberioUri", resourceCulture);
            }
        }
        
        public static string LegalsView_PrivacyPolicy_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_PrivacyPolicy_WhiteLabelUri", resourceCulture);
            }
        }
        
        public static string LegalsView_TermsAndConditions_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_TermsAndConditions_WhiteLabelUri", resourceCulture);
            }
        }
        
        public static string LegalsView_RiskWarning_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_RiskWarning_WhiteLabelUri", resourceCulture);
            }
        }
        
        public static string LegalsView_ConflictOfInterest_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_ConflictOfInterest_WhiteLabelUri", resourceCulture);
            }
        }
        
        public static string LegalsView_ComplaintsPolicy_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_ComplaintsPolicy_WhiteLabelUri", resourceCulture);
            }
        }
        
        public static string LegalsView_OrdersAndBestExecutionPolicy_WhiteLabelUri {
            get {
                return ResourceManager.GetString("LegalsView_OrdersAndBestExecutionPolicy_WhiteLabelUri", resourceCulture);
            }
        }
        
        public static string Global_ObberioTradingLimited {
            get {
                return ResourceManager.GetString("Global_ObberioTradingLimited", resourceCulture);
            }
        }
        
        public static string Broker_Profitability {
            get {
                return ResourceManager.GetString("Broker_Profitability", resourceCulture);
            }
        }
        
        public static string MarketProperty_IsMarket24H {
            get {
                return ResourceManager.GetString("MarketProperty_IsMarket24H", resourceCulture);
            }
        }
        
        public static string MarketProperty_MarketType {
            get {
                return ResourceManager.GetString("MarketProperty_MarketType", resourceCulture);
            }
        }
        
        public static string MarketProperty_StartTrading {
            get {
                return ResourceManager.GetString("MarketProperty_StartTrading", resourceCulture);
            }
        }
        
        public static string MarketProperty_EndTrading {
            get {
                return ResourceManager.GetString("MarketProperty_EndTrading", resourceCulture);
            }
        }
        
        public static string MarketProperty_MinQuantity {
            get {
                return ResourceManager.GetString("MarketProperty_MinQuantity", resourceCulture);
            }
        }
        
        public static string MarketProperty_MaxQuantity {
            get {
                return ResourceManager.GetString("MarketProperty_MaxQuantity", resourceCulture);
            }
        }
        
        public static string MarketProperty_CurrencyCode {
            get {
                return ResourceManager.GetString("MarketProperty_CurrencyCode", resourceCulture);
            }
        }
        
        public static string MarketProperty_BetPer {
            get {
                return ResourceManager.GetString("MarketProperty_BetPer", resourceCulture);
            }
        }
        
        public static string MarketProperty_Qcf {
            get {
                return ResourceManager.GetString("MarketProperty_Qcf", resourceCulture);
            }
        }
        
        public static string MarketProperty_Digits {
            get {
                return ResourceManager.GetString("MarketProperty_Digits", resourceCulture);
            }
        }
        
        public static string MarketProperty_DecimalPlaces {
            get {
                return ResourceManager.GetString("MarketProperty_DecimalPlaces", resourceCulture);
            }
        }
        
        public static string MarketProperty_IsAllowedToTrade {
            get {
                return ResourceManager.GetString("MarketProperty_IsAllowedToTrade", resourceCulture);
            }
        }
        
        public static string MarketProperty_Spread {
            get {
                return ResourceManager.GetString("MarketProperty_Spread", resourceCulture);
            }
        }
        
        public static string MarketProperty_StopsLevel {
            get {
                return ResourceManager.GetString("MarketProperty_StopsLevel", resourceCulture);
            }
        }
        
        public static string MarketProperty_ContractSize {
            get {
                return ResourceManager.GetString("MarketProperty_ContractSize", resourceCulture);
            }
        }
        
        public static string MarketProperty_ProfitCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_ProfitCalculation", resourceCulture);
            }
        }
        
        public static string MarketProperty_TickValue {
            get {
                return ResourceManager.GetString("MarketProperty_TickValue", resourceCulture);
            }
        }
        
        public static string MarketProperty_TickSize {
            get {
                return ResourceManager.GetString("MarketProperty_TickSize", resourceCulture);
            }
        }
        
        public static string MarketProperty_MarginCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_MarginCalculation", resourceCulture);
            }
        }
        
        public static string MarketProperty_MarginHedge {
            get {
                return ResourceManager.GetString("MarketProperty_MarginHedge", resourceCulture);
            }
        }
        
        public static string MarketProperty_PendingsGTC {
            get {
                return ResourceManager.GetString("MarketProperty_PendingsGTC", resourceCulture);
            }
        }
        
        public static string MarketProperty_SwapType {
            get {
                return ResourceManager.GetString("MarketProperty_SwapType", resourceCulture);
            }
        }
        
        public static string MarketProperty_SwapLong {
            get {
                return ResourceManager.GetString("MarketProperty_SwapLong", resourceCulture);
            }
        }
        
        public static string MarketProperty_SwapShort {
            get {
                return ResourceManager.GetString("MarketProperty_SwapShort", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_True {
            get {
                return ResourceManager.GetString("MarketProperty_Value_True", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_False {
            get {
                return ResourceManager.GetString("MarketProperty_Value_False", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_Percentage {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Percentage", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_Floating {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Floating", resourceCulture);
            }
        }
        
        public static string MarketProperty_Value_Contracts {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Contracts", resourceCulture);
            }
        }
        
        public static string AutoCopyTradeSizeType_Fixed {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_Fixed", resourceCulture);
            }
        }
        
        public static string AutoCopyTradeSizeType_Fixed_Description {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_Fixed_Description", resourceCulture);
            }
        }
        
        public static string AutoCopyTradeSizeType_MirrorMasterSize {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterSize", resourceCulture);
            }
        }
        
        public static string AutoCopyTradeSizeType_MirrorMasterSize_Description {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterSize_Description", resourceCulture);
            }
        }
        
        public static string AutoCopyTradeSizeType_MirrorMasterRisk {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterRisk", resourceCulture);
            }
        }
        
        public static string AutoCopyTradeSizeType_MirrorMasterRisk_Description {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterRisk_Description", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsViewModel_TradeSize_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_TradeSize_Validation_Required", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsViewModel_FixedSize_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_FixedSize_Validation_Required", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsViewModel_Proportional_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_Proportional_Validation_Required", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsViewModel_AccountMaxDrawdown_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_AccountMaxDrawdown_Validation_Required", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsViewModel_Validation_Title {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_Validation_Title", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsView_TradeSize_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_TradeSize_Label", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsView_FixedSize_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_FixedSize_Label", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsView_Proportional_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_Proportional_Label", resourceCulture);
            }
        }
        
        public static string AutoCopyDetailsView_AccountMaxDrawdown_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_AccountMaxDrawdown_Label", resourceCulture);
            }
        }
        
        public static string CreateAutoCopyView_RoundUpToMinimumSize_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_RoundUpToMinimumSize_Label", resourceCulture);
            }
        }
        
        public static string CreateAutoCopyView_CopyExistingTrades_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_CopyExistingTrades_Label", resourceCulture);
            }
        }
        
        public static string ExecutionAccountSetupView_Title {
            get {
                return ResourceManager.GetString("ExecutionAccountSetupView_Title", resourceCulture);
            }
        }
        
        public static string ExecutionAccountSetupView_Description {
            get {
                return ResourceManager.GetString("ExecutionAccountSetupView_Description", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownReset_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownReset_Label", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownCurrentLevel_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownCurrentLevel_Label", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownWarningLevelTriggered_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownWarningLevelTriggered_Label", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownSoftStopLevelTriggered_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownSoftStopLevelTriggered_Label", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownSoftStopLevel_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownSoftStopLevel_Label", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownHardStopLevelTriggered_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownHardStopLevelTriggered_Label", resourceCulture);
            }
        }
        
        public static string CopierMaxDrawdownView_DrawdownHardStopLevel_Label {
            get {
                return ResourceManager.GetString("CopierMaxDrawdownView_DrawdownHardStopLevel_Label", resourceCulture);
            }
        }
        
        public static string LpoaView_Heading {
            get {
                return ResourceManager.GetString("LpoaView_Heading", resourceCulture);
            }
        }
        
        public static string LpoaView_Body {
            get {
                return ResourceManager.GetString("LpoaView_Body", resourceCulture);
            }
        }
        
        public static string CreateAutoCopyViewModel_Information_Title {
            get {
                return ResourceManager.GetString("CreateAutoCopyViewModel_Information_Title", resourceCulture);
            }
        }
        
        public static string CreateAutoCopyViewModel_Information_Body {
            get {
                return ResourceManager.GetString("CreateAutoCopyViewModel_Information_Body", resourceCulture);
            }
        }
    }
}
