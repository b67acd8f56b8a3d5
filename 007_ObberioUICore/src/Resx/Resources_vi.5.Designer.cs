namespace Obberio.UI.Core.Resx {
    internal partial class Resources_vi {
        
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
        
        internal static string AutoCopyTradeSizeType_MirrorMasterSize {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterSize", resourceCulture);
            }
        }
        
        internal static string AutoCopyTradeSizeType_MirrorMasterRisk {
            get {
                return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterRisk", resourceCulture);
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
        
        internal static string CreateAutoCopyView_CopyExistingTrades_Label {
            get {
                return ResourceManager.GetString("CreateAutoCopyView_CopyExistingTrades_Label", resourceCulture);
            }
        }
    }
}
