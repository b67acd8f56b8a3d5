using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Profile
{
    /// <summary>
    /// The trade size part of an auto copy, shared by the create and update screens: the size type
    /// picked by its label, the fixed lot size or the proportion, and the round-up choice.
    /// </summary>
    public class AutoCopyDetailsViewModel : BaseViewModel
    {
        private static readonly Dictionary<AutoCopyTradeSizeType, string> TradeSizeLabels = new Dictionary<AutoCopyTradeSizeType, string>
        {
            { AutoCopyTradeSizeType.Fixed, Resources.AutoCopyTradeSizeType_Fixed },
            { AutoCopyTradeSizeType.MirrorSize, Resources.AutoCopyTradeSizeType_MirrorMasterSize },
            { AutoCopyTradeSizeType.MirrorRisk, Resources.AutoCopyTradeSizeType_MirrorMasterRisk },
        };

        private AutoCopyTradeSizeType tradeSizeType = AutoCopyTradeSizeType.MirrorSize;
        private decimal? proportional = 1;
        private decimal? fixedSize = 0.01m;
        private bool isRoundUpToMinimumSize;

        public List<string> TradeSizeTypes { get; } = TradeSizeLabels.Values.ToList();

        public AutoCopyTradeSizeType TradeSizeType
        {
            get => tradeSizeType;
            set
            {
                if (SetProperty(ref tradeSizeType, value))
                {
                    OnPropertyChanged(nameof(SelectedTradeSize));
                }
            }
        }

        /// <summary>
        /// The picked label; an unknown label leaves the type as it was.
        /// </summary>
        public string SelectedTradeSize
        {
            get => TradeSizeLabels.TryGetValue(TradeSizeType, out var label) ? label : null;
            set
            {
                var match = TradeSizeLabels.FirstOrDefault(l => l.Value == value);
                if (match.Value != null)
                {
                    TradeSizeType = match.Key;
                }
            }
        }

        public decimal? Proportional
        {
            get => proportional;
            set => SetProperty(ref proportional, value);
        }

        public decimal? FixedSize
        {
            get => fixedSize;
            set => SetProperty(ref fixedSize, value);
        }

        public bool IsRoundUpToMinimumSize
        {
            get => isRoundUpToMinimumSize;
            set => SetProperty(ref isRoundUpToMinimumSize, value);
        }

        /// <summary>
        /// The size the chosen type uses must be given and above zero; otherwise the user is told
        /// and false comes back.
        /// </summary>
        public async Task<bool> Validate()
        {
            var size = TradeSizeType == AutoCopyTradeSizeType.Fixed ? FixedSize : Proportional;
            if (size.HasValue && size.Value > 0)
            {
                return true;
            }

            var message = TradeSizeType == AutoCopyTradeSizeType.Fixed
                ? Resources.AutoCopyDetailsViewModel_FixedSize_Validation_Required
                : Resources.AutoCopyDetailsViewModel_Proportional_Validation_Required;
            await DisplayAlert(Resources.AutoCopyDetailsViewModel_Validation_Title, message, Resources.AlertMessage_OK);
            return false;
        }

        public AutoCopyModel ToModel(string userId, string signalProviderUserId)
        {
            return new AutoCopyModel
            {
                UserId = userId,
                SignalProviderUserId = signalProviderUserId,
                TradeSizeType = TradeSizeType,
                TradeSizeValue = TradeSizeType == AutoCopyTradeSizeType.Fixed ? FixedSize : Proportional,
                IsRoundUpToMinimumSize = IsRoundUpToMinimumSize,
                IsSignalEnabled = true,
                IsAccountEnabled = true,
            };
        }
    }
}
