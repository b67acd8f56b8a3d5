/*
 * Holds the editable fields of one trade. Each setter stores a new value and raises
 * OnPropertyChanged from BaseViewModel only when the value actually differs.
 */
using System;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    public class TradeViewModel : BaseViewModel
    {
        private string executionProvider;
        public string ExecutionProvider
        {
            get { return executionProvider; }
            set
            {
                // Ordinal comparison is case-sensitive, so "abc" to "ABC" counts as a change; null
                // to null does not, and raises nothing.
                if (string.Equals(this.executionProvider, value, StringComparison.Ordinal))
                    return;
                this.executionProvider = value;
                // The field is assigned before notifying, so handlers that read the property see
                // the new value.
                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }

        private string externalId;
        public string ExternalId
        {
            get { return externalId; }
            set
            {
                if (string.Equals(this.externalId, value, StringComparison.Ordinal))
                    return;
                this.externalId = value;
                OnPropertyChanged(nameof(ExternalId));
            }
        }

        private string marketName;
        public string MarketName
        {
            get { return marketName; }
            set
            {
                if (string.Equals(this.marketName, value, StringComparison.Ordinal))
                    return;
                this.marketName = value;
                OnPropertyChanged(nameof(MarketName));
            }
        }

        private decimal? profitOrLoss;
        public decimal? ProfitOrLoss
        {
            get { return profitOrLoss; }
            set
            {
                // Nullable decimal equality treats null and 0 as different, so clearing to null
                // notifies. However 1.0m == 1.00m is true, so a change of scale alone is ignored
                // and the old scale is kept.
                if (this.ProfitOrLoss == value)
                    return;
                this.profitOrLoss = value;
                OnPropertyChanged(nameof(ProfitOrLoss));
            }
        }

        private string currencyCode;
        public string CurrencyCode
        {
            get { return currencyCode; }
            set
            {
                // Same ordinal rule: changing "usd" to "USD" raises a notification.
                if (string.Equals(this.currencyCode, value, StringComparison.Ordinal))
                    return;
                this.currencyCode = value;
                OnPropertyChanged(nameof(CurrencyCode));
            }
        }
    }
}
