/*
 * Adds to a feed trade row the fields a history row binds to: who acted, the event's text and
 * number, and switches for the ticket, the live profit and the line under the row. Each setter
 * goes through SetProperty, so later changes reach the bound row.
 */
using Obberio.UI.Core.Views.Groups.List;

namespace Obberio.UI.Core.Views.Trade
{
    /// <summary>
    /// One numbered event row of a trade's history on the trade detail screen (TradeDetailItemView).
    /// </summary>
    public class TradeDetailItemViewModel : FeedTradeItemViewModel
    {
        private string _firstName;
        public string FirstName { get => _firstName; set => SetProperty(ref _firstName, value); }

        private string _eventDescriptionDisplay;
        public string EventDescriptionDisplay { get => _eventDescriptionDisplay; set => SetProperty(ref _eventDescriptionDisplay, value); }

        /// <summary>
        /// The event number is held as display text, not as a number.
        /// </summary>
        private string _eventNumber;
        public string EventNumber { get => _eventNumber; set => SetProperty(ref _eventNumber, value); }

        private bool _showTicket;
        public bool ShowTicket { get => _showTicket; set => SetProperty(ref _showTicket, value); }

        private bool _showLivePnl;
        public bool ShowLivePnl { get => _showLivePnl; set => SetProperty(ref _showLivePnl, value); }

        private bool _showBottomLine;
        public bool ShowBottomLine { get => _showBottomLine; set => SetProperty(ref _showBottomLine, value); }
    }
}
