namespace Obberio.UI.Core.Resx {
    internal partial class Resources_th {

        internal static string MarketProperty_BetPer {
            get {
                return ResourceManager.GetString("MarketProperty_BetPer", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Qcf {
            get {
                return ResourceManager.GetString("MarketProperty_Qcf", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Digits {
            get {
                return ResourceManager.GetString("MarketProperty_Digits", resourceCulture);
            }
        }
        
        internal static string MarketProperty_DecimalPlaces {
            get {
                return ResourceManager.GetString("MarketProperty_DecimalPlaces", resourceCulture);
            }
        }
        
        internal static string MarketProperty_IsAllowedToTrade {
            get {
                return ResourceManager.GetString("MarketProperty_IsAllowedToTrade", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Spread {
            get {
                return ResourceManager.GetString("MarketProperty_Spread", resourceCulture);
            }
        }
        
        internal static string MarketProperty_StopsLevel {
            get {
                return ResourceManager.GetString("MarketProperty_StopsLevel", resourceCulture);
            }
        }
        
        internal static string MarketProperty_ContractSize {
            get {
                return ResourceManager.GetString("MarketProperty_ContractSize", resourceCulture);
            }
        }
        
        internal static string MarketProperty_ProfitCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_ProfitCalculation", resourceCulture);
            }
        }
        
        internal static string MarketProperty_TickValue {
            get {
                return ResourceManager.GetString("MarketProperty_TickValue", resourceCulture);
            }
        }
        
        internal static string MarketProperty_TickSize {
            get {
                return ResourceManager.GetString("MarketProperty_TickSize", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MarginCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_MarginCalculation", resourceCulture);
            }
        }
        
        internal static string MarketProperty_MarginHedge {
            get {
                return ResourceManager.GetString("MarketProperty_MarginHedge", resourceCulture);
            }
        }
        
        internal static string MarketProperty_PendingsGTC {
            get {
                return ResourceManager.GetString("MarketProperty_PendingsGTC", resourceCulture);
            }
        }
        
        internal static string MarketProperty_SwapType {
            get {
                return ResourceManager.GetString("MarketProperty_SwapType", resourceCulture);
            }
        }
        
        internal static string MarketProperty_SwapLong {
            get {
                return ResourceManager.GetString("MarketProperty_SwapLong", resourceCulture);
            }
        }
        
        internal static string MarketProperty_SwapShort {
            get {
                return ResourceManager.GetString("MarketProperty_SwapShort", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_True {
            get {
                return ResourceManager.GetString("MarketProperty_Value_True", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_False {
            get {
                return ResourceManager.GetString("MarketProperty_Value_False", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_Percentage {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Percentage", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_Floating {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Floating", resourceCulture);
            }
        }
        
        internal static string MarketProperty_Value_Contracts {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Contracts", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_Fixed {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_Fixed", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_Fixed_Description {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_Fixed_Description", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_MirrorMasterSize {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterSize", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_MirrorMasterSize_Description {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterSize_Description", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_MirrorMasterRisk {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterRisk", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_MirrorMasterRisk_Description {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterRisk_Description", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsViewModel_TradeSize_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_TradeSize_Validation_Required", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsViewModel_FixedSize_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_FixedSize_Validation_Required", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsViewModel_Proportional_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_Proportional_Validation_Required", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsViewModel_AccountMaxDrawdown_Validation_Required {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_AccountMaxDrawdown_Validation_Required", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsViewModel_Validation_Title {
            get {
                return ResourceManager.GetString("AutoCopyDetailsViewModel_Validation_Title", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsView_TradeSize_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_TradeSize_Label", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsView_FixedSize_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_FixedSize_Label", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsView_Proportional_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_Proportional_Label", resourceCulture);
            }
        }
        
        internal static string AutoCopyDetailsView_AccountMaxDrawdown_Label {
            get {
                return ResourceManager.GetString("AutoCopyDetailsView_AccountMaxDrawdown_Label", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_RoundUpToMinimumSize_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_RoundUpToMinimumSize_Label", resourceCulture);
            }
        }
        
        internal static string CreateAutoCopyView_CopyExistingTrades_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_CopyExistingTrades_Label", resourceCulture);
            }
        }
    }
}
