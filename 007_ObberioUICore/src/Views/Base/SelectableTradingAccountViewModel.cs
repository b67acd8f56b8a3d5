using System.Windows.Input;

namespace Obberio.UI.Core.Views.Base
{
    /// <summary>
    /// One row of the trading-account choice: the account, whether it is the chosen one, and the
    /// command that chooses it.
    /// </summary>
    public class SelectableTradingAccountViewModel : BaseViewModel
    {
        private bool isSelected;

        public string AccountId { get; set; }

        public ICommand SelectedCommand { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}
