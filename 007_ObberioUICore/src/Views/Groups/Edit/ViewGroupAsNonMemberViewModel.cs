/*
 * Loads one group for a viewer who has not joined it and runs the join flow. Init stores the group
 * id and subscribes to the group query, and each group it emits fills the name, description, date
 * and type on the caller's synchronization context. OnJoin reads the GroupId, Name and CouponCode
 * already held. It asks for the coupon terms; for a charged subscription the user does not yet
 * hold, it needs a saved card and a confirmation. It then runs the join command, closes this page
 * and opens the group's chat. IsBusy stops a second join from starting while one is in flight, and
 * failures end in an alert.
 */
using System;
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Unity;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    /// <summary>
    /// A group as someone who is not a member sees it (opened from the group lists, the discover
    /// results and a public group link): its information, a coupon code and the join button.
    /// A group that charges a subscription is joined only with a card on file.
    /// </summary>
    public class ViewGroupAsNonMemberViewModel : BaseViewModel
    {
        private readonly IGroupQuery groupQuery;
        private readonly IGroupCouponCodeQuery groupCouponCodeQuery;
        private readonly ISubscriptionPaymentDetailsQuery paymentDetailsQuery;
        private readonly IJoinGroupCommand joinGroupCommand;
        /// <summary>
        /// Replaced on each Init, so only the latest group's stream writes the properties.
        /// </summary>
        private IDisposable groupSubscription;
        private string name, description, createDateAsString, currentGroupType, couponCode;

        public ViewGroupAsNonMemberViewModel(IGroupQuery groupQuery, IGroupCouponCodeQuery groupCouponCodeQuery,
            ISubscriptionPaymentDetailsQuery paymentDetailsQuery, IJoinGroupCommand joinGroupCommand)
        {
            this.groupQuery = groupQuery;
            this.groupCouponCodeQuery = groupCouponCodeQuery;
            this.paymentDetailsQuery = paymentDetailsQuery;
            this.joinGroupCommand = joinGroupCommand;
            JoinCommand = new AsyncCommand(OnJoin);
            // The platform's terms viewer (as on the member's page of the group).
            ViewMentorTermsCommand = new AsyncCommand(() => UnityIOC.Container.Resolve<IViewTermsService>().Execute("https://docs.example/docs/mentor-terms-and-conditions.pdf"));
        }

        public string GroupId { get; private set; }

        public string Name { get => name; set => SetProperty(ref name, value); }

        public string Description { get => description; set => SetProperty(ref description, value); }

        public string CreateDateAsString { get => createDateAsString; set => SetProperty(ref createDateAsString, value); }

        public string CurrentGroupType { get => currentGroupType; set => SetProperty(ref currentGroupType, value); }

        public string CouponCode { get => couponCode; set => SetProperty(ref couponCode, value); }

        public ICommand JoinCommand { get; }

        public ICommand ViewMentorTermsCommand { get; }

        public void Init(NavObj nav)
        {
            GroupId = nav.GroupId;
            // Without this dispose, a second Init for another group would leave the old stream
            // still overwriting Name and the other fields.
            groupSubscription?.Dispose();
            // Updates are posted to the context current when Init runs. Errors are only logged, so
            // the fields keep whatever they last held.
            groupSubscription = groupQuery.GetByGroupId(nav.GroupId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnGroup, e => e.Log());
        }

        private void OnGroup(Group group)
        {
            Name = group.Name;
            Description = group.Description;
            // The creation time is converted to local time and formatted as the current culture's
            // short date ("d") before it goes into the resource format.
            CreateDateAsString = string.Format(Resources.ViewGroupAsNonMemberView_CreatedFormat, group.CreateTimestamp.ToLocalTime().ToString("d"));
            // Any group type other than Public gets the private label.
            CurrentGroupType = group.GroupType == GroupType.Public ? Resources.ViewGroupAsNonMemberView_PublicGroup : Resources.ViewGroupAsNonMemberView_PrivateGroup;
        }

        private async Task OnJoin()
        {
            // A tap made while an earlier join is still awaiting returns here without doing
            // anything.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // What joining costs this user (a wrong coupon is refused); a paid group needs a card on file.
                var terms = await groupCouponCodeQuery.GetCouponForGroupId(GroupId, CouponCode, CancellationToken.None);
                // Only a positive charge without an existing subscription needs a card. With a
                // charge of 9.99 and no subscription, the card is looked up; with a charge of 0,
                // or when the user already pays, the flow goes straight to the join.
                if (terms.SubscriptionCharge > 0 && !terms.HasSubscription)
                {
                    // The task completes with the last value the payment details query emits.
                    var card = await paymentDetailsQuery.Get().ToTask();
                    if (card == null)
                    {
                        // Without a card, the charge is shown in the current culture's currency
                        // format ("C") and the method returns without joining; finally still
                        // clears IsBusy.
                        await DisplayAlert(Resources.ViewGroupAsNonMemberView_JoinSetupPayment_Title,
                            string.Format(Resources.ViewGroupAsNonMemberView_JoinSetupPayment_Message, terms.SubscriptionCharge.ToString("C")), Resources.AlertMessage_OK);
                        return;
                    }

                    // The confirmation gets the currency symbol and the raw charge as separate
                    // arguments, plus the card's name and last four digits. Choosing Cancel
                    // returns false and skips the join.
                    if (!await DisplayAlert(Resources.ViewGroupAsNonMemberView_JoinConfirmation_Title,
                            string.Format(Resources.ViewGroupAsNonMemberView_JoinConfirmation_Message_Subscription, NumberFormatInfo.CurrentInfo.CurrencySymbol, terms.SubscriptionCharge, card.Name, card.LastFourDigits),
                            Resources.AlertMessage_OK, Resources.AlertMessage_Cancel))
                        return;
                }

                // The join sends the same coupon text that was checked above. This page is closed
                // before the chat is pushed.
                await joinGroupCommand.Execute(GroupId, Name, CouponCode);
                await Close(false);
                await NavigationService.NavigateToGroupChat(GroupId, Name);
            }
            catch (Exception e) when (e is GroupCouponCodeQuery.InvalidCouponException || e is InvalidCouponCodeException)
            {
                // Coupon exceptions of either type, whether thrown by the terms query or by the
                // join command, get a fixed message and are not logged.
                await DisplayAlert(Resources.ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Title, Resources.ViewGroupAsNonMemberView_JoinError_InvalidCoupon_Message, Resources.AlertMessage_OK);
            }
            catch (Exception e)
            {
                // Every other failure is logged, and its exception message is put into the alert
                // text.
                e.Log();
                await DisplayAlert(Resources.ViewGroupAsNonMemberView_JoinError_Title, string.Format(Resources.ViewGroupAsNonMemberView_JoinError_Message, e.Message), Resources.AlertMessage_OK);
            }
            finally
            {
                // Runs on every path, including the early returns for no card and a cancelled
                // confirmation.
                IsBusy = false;
            }
        }

        /// <summary>
        /// The navigation argument carries only the group id that Init subscribes to.
        /// </summary>
        public class NavObj
        {
            public string GroupId { get; set; }
        }
    }
}
