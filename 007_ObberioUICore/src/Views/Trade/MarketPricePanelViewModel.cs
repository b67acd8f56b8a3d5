/*
 * Holds the state of a market's price panel: market identity, sell and buy prices with their
 * decimal places, the execution provider and the chosen trade direction. Each property raises
 * PropertyChanged only when its value actually changes. DirectionCommand lets the view pick a
 * Direction, but the pick is ignored unless IsDirectionEditable is true, and the command reports
 * that it cannot run while IsBusy is set.
 */
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.Enums;
using System.Windows.Input;

namespace Obberio.UI.Core.Views.Trade
{
    public class MarketPricePanelViewModel : BaseViewModel
    {
        private ICommand _directionCommand;
        /// <summary>
        /// Created in the constructor; its action is OnDirectionCommand and its can-execute test is
        /// the IsBusy check.
        /// </summary>
        public ICommand DirectionCommand
        {
            get => _directionCommand;
            set
            {
                if (System.Object.Equals(_directionCommand, value))
                {
                    return;
                }
                _directionCommand = value;
                OnPropertyChanged(nameof(DirectionCommand));
            }
        }

        /// <summary>The sell and buy buttons' command (006's panel): the ticket places its trade in that direction.</summary>
        public ICommand ExecuteCommand { get; set; }

        private TradeDirection _direction;
        /// <summary>
        /// DirectionCommand leaves this unchanged while IsDirectionEditable is false; the setter
        /// itself has no such guard, so assigning it directly bypasses that rule.
        /// </summary>
        public TradeDirection Direction
        {
            get => _direction;
            set
            {
                if (_direction == value)
                {
                    return;
                }
                _direction = value;
                OnPropertyChanged(nameof(Direction));
            }
        }

        private bool _isDirectionEditable;
        /// <summary>
        /// Defaults to false, so a new panel ignores direction picks until a caller turns editing
        /// on.
        /// </summary>
        public bool IsDirectionEditable
        {
            get => _isDirectionEditable;
            set
            {
                if (_isDirectionEditable == value)
                {
                    return;
                }
                _isDirectionEditable = value;
                OnPropertyChanged(nameof(IsDirectionEditable));
            }
        }

        private string _marketId;
        /// <summary>
        /// Compared ordinally, so only an exact text change raises PropertyChanged.
        /// </summary>
        public string MarketId
        {
            get => _marketId;
            set
            {
                if (System.String.Equals(_marketId, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _marketId = value;
                OnPropertyChanged(nameof(MarketId));
            }
        }

        private string _marketName;
        public string MarketName
        {
            get => _marketName;
            set
            {
                if (System.String.Equals(_marketName, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _marketName = value;
                OnPropertyChanged(nameof(MarketName));
            }
        }

        private decimal? _sellPrice;
        /// <summary>
        /// Unset until assigned; Nullable.Equals treats two nulls as equal, so repeated null
        /// assignments raise nothing.
        /// </summary>
        public decimal? SellPrice
        {
            get => _sellPrice;
            set
            {
                if (System.Nullable.Equals(SellPrice, value))
                {
                    return;
                }
                _sellPrice = value;
                OnPropertyChanged(nameof(SellPrice));
            }
        }

        private decimal? _buyPrice;
        public decimal? BuyPrice
        {
            get => _buyPrice;
            set
            {
                if (System.Nullable.Equals(BuyPrice, value))
                {
                    return;
                }
                _buyPrice = value;
                OnPropertyChanged(nameof(BuyPrice));
            }
        }

        private int? _decimalPlaces;
        public int? DecimalPlaces
        {
            get => _decimalPlaces;
            set
            {
                if (System.Nullable.Equals(DecimalPlaces, value))
                {
                    return;
                }
                _decimalPlaces = value;
                OnPropertyChanged(nameof(DecimalPlaces));
            }
        }
        private string _executionProvider;
        public string ExecutionProvider
        {
            get => _executionProvider;
            set
            {
                if (System.String.Equals(_executionProvider, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _executionProvider = value;
                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }

        public MarketPricePanelViewModel()
        {
            // The can-execute test reads IsBusy each time it is evaluated, so the command is
            // offered only while no busy work is flagged.
            DirectionCommand = new Command<TradeDirection>(OnDirectionCommand, (direction) => !IsBusy);
        }

        private void OnDirectionCommand(TradeDirection direction)
        {
            // A pick made while editing is off is dropped silently rather than blocked by
            // can-execute, so the command stays executable but has no effect.
            if (!IsDirectionEditable)
            {
                return;
            }

            Direction = direction;
        }
    }
}
