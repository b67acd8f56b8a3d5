/*
 * Lets the user pick one trading account from an execution account and hands the chosen account to
 * a derived class. Init stores the execution account and rebuilds the selectable rows. With at
 * most one account, that account starts selected; with several, a tap runs OnSelected, which marks
 * that row and remembers its id. The bottom button then looks up the matching trading account and
 * awaits OnLinked, or shows a prompt if nothing is chosen. Init must run before the bottom button
 * is used.
 */
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms;
using System;
using System.Windows.Input;
using Newtonsoft.Json;
using System.Linq;
using Obberio.UI.Core.Resx;
using MvvmHelpers;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Views.Base
{
    public abstract class ChooseTradingAccountViewModelBase : BaseBottomButtonViewModel
    {
        ObservableRangeCollection<SelectableTradingAccountViewModel> tradingAccounts = new ObservableRangeCollection<SelectableTradingAccountViewModel>();

        /// <summary>
        /// Set only by Init; OnBottomButton looks up the chosen account in its list.
        /// </summary>
        ExecutionAccountModel linkExecutionAccountModel;

        /// <summary>
        /// Null means no choice yet, so OnBottomButton prompts instead of linking.
        /// </summary>
        String selectedAccountId;

        bool isMultipleAccounts;
        
        #region Properties

        public bool IsMultipleAccounts
        {
            get => isMultipleAccounts;
            set
            {
                if (isMultipleAccounts == value)
                    return;
                isMultipleAccounts = value;
                OnPropertyChanged(nameof(IsMultipleAccounts));
            }
        }

        public ObservableRangeCollection<SelectableTradingAccountViewModel> TradingAccounts
        {
            get => tradingAccounts;
            set
            {
                if (Equals(TradingAccounts, value))
                    return;
                tradingAccounts = value;
                OnPropertyChanged(nameof(TradingAccounts));
            }
        }

        public ICommand OnSelectedCommand { get; }  

        #endregion

        protected ChooseTradingAccountViewModelBase() : base()
        {
            OnSelectedCommand = new Command<SelectableTradingAccountViewModel>(OnSelected);
        }

        protected void Init(ExecutionAccountModel account) 
        {
            this.linkExecutionAccountModel = account;
            // Clearing first stops a repeated Init from appending to the earlier rows.
            this.TradingAccounts.Clear();
            InitTradingAccounts();
        }

        void InitTradingAccounts()
        {
            // Every row starts selected only when there are zero or one accounts.
            foreach (var account in linkExecutionAccountModel.TradingAccounts)
                TradingAccounts.Add(new SelectableTradingAccountViewModel { AccountId = account.AccountId, SelectedCommand = OnSelectedCommand, IsSelected = linkExecutionAccountModel.TradingAccounts.Count() <= 1 });

            IsMultipleAccounts = TradingAccounts.Count > 1;

            // For example, a single account "A" gives "A", while three accounts give null until a
            // tap.
            selectedAccountId = IsMultipleAccounts ? null : TradingAccounts?.FirstOrDefault()?.AccountId;
        }

        protected abstract Task OnLinked(TradingAccountModel chosenTradingAccount);

        protected override async Task OnBottomButton()
        {
            IsBusy = true;
            BottomButtonIsBusy = true;
            try
            {
                if (selectedAccountId == null)
                {
                    await this.DisplayAlert(Resources.ChooseTradingAccountView_PromptTitle, Resources.ChooseTradingAccountView_Prompt, Resources.AlertMessage_OK);
                    return;
                }

                var chosenTradingAccount = linkExecutionAccountModel.TradingAccounts.FirstOrDefault(t => t.AccountId == selectedAccountId);

                await OnLinked(chosenTradingAccount);
            }
            finally
            {
                // Runs even if the alert or OnLinked throws, so the busy flags are always reset.
                BottomButtonIsBusy = false;
                IsBusy = false;
            }
        }

        void OnSelected(SelectableTradingAccountViewModel model)
        {
            // Deselects every other row, so only the tapped row shows as selected.
            TradingAccounts.ForEach(t => t.IsSelected = t.AccountId == model.AccountId);
            selectedAccountId = model.AccountId;
        }
    }
}
