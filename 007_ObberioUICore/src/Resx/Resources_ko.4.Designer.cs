namespace Obberio.UI.Core.Resx
{
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources_ko {
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size.
        /// </summary>
        internal static string MarketProperty_TickSize {
            get {
                return ResourceManager.GetString("MarketProperty_TickSize", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Margin Calculation.
        /// </summary>
        internal static string MarketProperty_MarginCalculation {
            get {
                return ResourceManager.GetString("MarketProperty_MarginCalculation", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Hedge Margin.
        /// </summary>
        internal static string MarketProperty_MarginHedge {
            get {
                return ResourceManager.GetString("MarketProperty_MarginHedge", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to GTC Pendings.
        /// </summary>
        internal static string MarketProperty_PendingsGTC {
            get {
                return ResourceManager.GetString("MarketProperty_PendingsGTC", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Swap Type.
        /// </summary>
        internal static string MarketProperty_SwapType {
            get {
                return ResourceManager.GetString("MarketProperty_SwapType", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Swap Long.
        /// </summary>
        internal static string MarketProperty_SwapLong {
            get {
                return ResourceManager.GetString("MarketProperty_SwapLong", resourceCulture);
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized string similar to Swap Short.
        /// </summary>
        internal static string MarketProperty_SwapShort {
            get {
                return ResourceManager.GetString("MarketProperty_SwapShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string MarketProperty_Value_True {
            get {
                return ResourceManager.GetString("MarketProperty_Value_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string MarketProperty_Value_False {
            get {
                return ResourceManager.GetString("MarketProperty_Value_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percentage.
        /// </summary>
        internal static string MarketProperty_Value_Percentage {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Percentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floating.
        /// </summary>
        internal static string MarketProperty_Value_Floating {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Floating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contracts.
        /// </summary>
        internal static string MarketProperty_Value_Contracts {
            get {
                return ResourceManager.GetString("MarketProperty_Value_Contracts", resourceCulture);
            }
        }


    /// <summary>
    ///   Looks up a localized string similar to Fixed.
    /// </summary>
        internal static string AutoCopyTradeSizeType_Fixed {
        get {
            return ResourceManager.GetString("AutoCopyTradeSizeType_Fixed", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Mirror Master Size.
    /// </summary>
    internal static string AutoCopyTradeSizeType_MirrorMasterSize {
        get {
            return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterSize", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Mirror Master Risk Level.
    /// </summary>
    internal static string AutoCopyTradeSizeType_MirrorMasterRisk {
        get {
            return ResourceManager.GetString("AutoCopyTradeSizeType_MirrorMasterRisk", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Please Select at least 1 Statistic
    /// </summary>
    internal static string AutoCopyDetailsViewModel_TradeSize_Validation_Required {
        get {
            return ResourceManager.GetString("AutoCopyDetailsViewModel_TradeSize_Validation_Required", resourceCulture);
        }
    }

     /// <summary>
    ///   Looks up a localized string similar to Fixed Lot Size is required
    /// </summary>
    internal static string AutoCopyDetailsViewModel_FixedSize_Validation_Required {
        get {
            return ResourceManager.GetString("AutoCopyDetailsViewModel_FixedSize_Validation_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Proportional Multiplier is required
    /// </summary>
    internal static string AutoCopyDetailsViewModel_Proportional_Validation_Required {
        get {
            return ResourceManager.GetString("AutoCopyDetailsViewModel_Proportional_Validation_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Max Account Drawdown is required
    /// </summary>
    internal static string AutoCopyDetailsViewModel_AccountMaxDrawdown_Validation_Required {
        get {
            return ResourceManager.GetString("AutoCopyDetailsViewModel_AccountMaxDrawdown_Validation_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Invalid
    /// </summary>
    internal static string AutoCopyDetailsViewModel_Validation_Title {
        get {
            return ResourceManager.GetString("AutoCopyDetailsViewModel_Validation_Title", resourceCulture);
        }
    }

    
    /// <summary>
    ///   Looks up a localized string similar to Sizing
    /// </summary>
    internal static string AutoCopyDetailsView_TradeSize_Label {
        get {
            return ResourceManager.GetString("AutoCopyDetailsView_TradeSize_Label", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fixed Lot Size
    /// </summary>
    internal static string AutoCopyDetailsView_FixedSize_Label {
        get {
            return ResourceManager.GetString("AutoCopyDetailsView_FixedSize_Label", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Proportional Multiplier
    /// </summary>
    internal static string AutoCopyDetailsView_Proportional_Label {
        get {
            return ResourceManager.GetString("AutoCopyDetailsView_Proportional_Label", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Max Account Drawdown
    /// </summary>
    internal static string AutoCopyDetailsView_AccountMaxDrawdown_Label {
        get {
            return ResourceManager.GetString("AutoCopyDetailsView_AccountMaxDrawdown_Label", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Copy Existing Trades
    /// </summary>
    internal static string CreateAutoCopyView_CopyExistingTrades_Label {
        get {
            return ResourceManager.GetString("CreateAutoCopyView_CopyExistingTrades_Label", resourceCulture);
        }
    }

    
    }
}
