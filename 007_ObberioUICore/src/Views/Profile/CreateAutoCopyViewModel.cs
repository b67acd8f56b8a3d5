/*
 * Init stores the navigation argument and uses the provider's name as the title. Each appearance
 * subscribes to the provider's profile for the fee type and fee, and to the provider's plan for
 * its interval and amount, updating on the current context. The bottom button first validates the
 * trade size in Details, then asks for confirmation. It then builds the model from Details with
 * the current user's id and the provider's id, adds the open-existing-trades choice, and sends it.
 * On success it shows an alert and returns to the root.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile
{
    /// <summary>
    /// Sets up an auto copy of a signal provider: the provider's plan and fee are shown, the trade
    /// size is entered in Details, and the bottom button sends the copy after a check and a
    /// confirmation.
    /// </summary>
    public class CreateAutoCopyViewModel : BaseBottomButtonViewModel
    {
        private readonly ISettingsService settingsService;
        private readonly IProfileQuery profileQuery;
        private readonly ISignalProviderPlanQuery signalProviderPlanQuery;
        private readonly ICreateAutoCopyCommand createAutoCopyCommand;
        private IDisposable profileSubscription;
        private IDisposable planSubscription;
        /// <summary>
        /// Set by Init and read by both subscriptions and by the bottom button, so Init has to come
        /// first.
        /// </summary>
        private NavObj nav;
        private SubscriptionType? planSubscriptionType;
        private decimal? planAmount;
        private FeeType? feeType;
        private decimal? fee;
        private bool isOpenExistingTrades;

        public CreateAutoCopyViewModel(AutoCopyDetailsViewModel details, ISettingsService settingsService, IProfileQuery profileQuery,
            ISignalProviderPlanQuery signalProviderPlanQuery, ICreateAutoCopyCommand createAutoCopyCommand)
        {
            Details = details;
            this.settingsService = settingsService;
            this.profileQuery = profileQuery;
            this.signalProviderPlanQuery = signalProviderPlanQuery;
            this.createAutoCopyCommand = createAutoCopyCommand;
            InformationCommand = new Command(async () => await DisplayAlert(Resources.CreateAutoCopyViewModel_Information_Title,
                Resources.CreateAutoCopyViewModel_Information_Body, Resources.AlertMessage_OK));
        }

        public AutoCopyDetailsViewModel Details { get; }

        public ICommand InformationCommand { get; }

        public SubscriptionType? PlanSubscriptionType
        {
            get => planSubscriptionType;
            set => SetProperty(ref planSubscriptionType, value);
        }

        public decimal? PlanAmount
        {
            get => planAmount;
            set => SetProperty(ref planAmount, value);
        }

        public FeeType? FeeType
        {
            get => feeType;
            set => SetProperty(ref feeType, value);
        }

        public decimal? Fee
        {
            get => fee;
            set => SetProperty(ref fee, value);
        }

        public bool IsOpenExistingTrades
        {
            get => isOpenExistingTrades;
            set => SetProperty(ref isOpenExistingTrades, value);
        }

        public void Init(NavObj nav)
        {
            this.nav = nav;
            Title = nav.FullName;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            profileSubscription = profileQuery.Get(nav.UserId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(p =>
                {
                    FeeType = p.FeeType;
                    // A performance fee is turned into a percentage, so 0.2 becomes 20; other fee
                    // types are shown as given. A null fee stays null.
                    Fee = p.FeeType == Domain.Enums.FeeType.Performance ? p.Fee * 100 : p.Fee;
                }, _ => { });
            planSubscription = signalProviderPlanQuery.Get(nav.UserId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(p =>
                {
                    // A null plan clears both the interval and the amount.
                    PlanSubscriptionType = p?.Interval;
                    PlanAmount = p?.Amount;
                }, _ => { });
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            profileSubscription?.Dispose();
            planSubscription?.Dispose();
        }

        /// <summary>
        /// A missing trade size stops here with the details' message; a refused copy shows the
        /// error and the screen stays for another try.
        /// </summary>
        protected override async Task OnBottomButton()
        {
            // Validate shows its own alert before returning false.
            if (!await Details.Validate())
            {
                return;
            }

            // A cancel here returns before the busy state is touched.
            if (!await DisplayAlert(Resources.AutoCopyView_Confirmation_Title, Resources.AutoCopyView_Confirmation, Resources.AlertMessage_Yes, Resources.AlertMessage_Cancel))
            {
                return;
            }

            // The button shows busy only after both prompts have passed.
            BottomButtonIsBusy = true;
            try
            {
                var model = Details.ToModel(settingsService.GetCurrentUserId(), nav.UserId);
                // ToModel does not set this choice, so it is copied onto the model here.
                model.IsOpenExistingTrades = IsOpenExistingTrades;
                await createAutoCopyCommand.Execute(model);
                await DisplayAlert(Resources.AutoCopyView_Success, Resources.AutoCopyView_Success_Text, Resources.AlertMessage_OK);
                // Returning to the root waits until the success alert is dismissed.
                await CloseToRoot();
            }
            catch (Exception)
            {
                // This also catches failures from the success alert or from closing; the exception
                // itself is neither shown nor logged.
                await DisplayAlert(Resources.AutoCopyView_Error_Title, Resources.AutoCopyView_Error_Description, Resources.AlertMessage_OK);
            }
            finally
            {
                // Runs on success and on failure alike.
                BottomButtonIsBusy = false;
            }
        }

        /// <summary>
        /// Navigation argument: whom to copy.
        /// </summary>
        public class NavObj
        {
            public string FullName { get; set; }
            /// <summary>
            /// The provider's id, used by both queries and passed to ToModel as the signal
            /// provider.
            /// </summary>
            public string UserId { get; set; }

            /// <summary>
            /// The strategy copied, as 006's StrategyViewModel opens this screen.
            /// </summary>
            public int StrategyId { get; set; }
        }
    }
}
