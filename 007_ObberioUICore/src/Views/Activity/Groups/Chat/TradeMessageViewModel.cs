/*
 * Holds a chat message's trade event (UTC time, description, trade item, social data) and raises a
 * change notification only when a setter gets a different value.
 */
using Obberio.UI.Core.Views.UniversalTrade;
using System;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
	public class TradeMessageViewModel : BaseMessageViewModel
    {
		private DateTime eventTimeUtc;
		public DateTime EventTimeUtc
		{
			get => eventTimeUtc;
			set
			{
				if (DateTime.Equals(EventTimeUtc, value)) return;
				eventTimeUtc = value;
				OnPropertyChanged(nameof(EventTimeUtc));
			}
		}

		private string eventDescription;
		public string EventDescription
		{
			get => eventDescription;
			set
			{
				// Ordinal comparison is case-sensitive, so a change of letter case alone still
				// notifies, while two nulls count as equal.
				if (string.Equals(eventDescription, value, StringComparison.Ordinal)) return;
				eventDescription = value;
				OnPropertyChanged(nameof(EventDescription));
			}
		}

		private TradeItemViewModel trade;
		public TradeItemViewModel Trade
		{
			get => trade;
			set
			{
				if (Equals(trade, value)) return;
				trade = value;
				OnPropertyChanged(nameof(Trade));
			}
		}

		/// <summary>
		/// Starts with an instance, so Social is non-null until a caller assigns null.
		/// </summary>
		private TradeSocialViewModel social = new TradeSocialViewModel();
		public TradeSocialViewModel Social
		{
			get => social;
			set
			{
				if (Equals(social, value)) return;
				social = value;
				OnPropertyChanged(nameof(Social));
			}
		}
	}
}
