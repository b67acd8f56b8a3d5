/*
 * Init stores whose badges to show. Each appearance subscribes to the badge query for that user,
 * rebuilds a dictionary of award counts keyed by badge type, and raises a change for every
 * property, so the count properties re-read the dictionary. A tap looks up the title and message
 * resources by the badge type's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile
{
    /// <summary>
    /// The trade achievements on a profile: how often each badge was awarded, and its explanation
    /// on a tap.
    /// </summary>
    public class BadgesViewModel : BaseViewModel
    {
        private readonly IProfileBadgeQuery profileBadgeQuery;
        /// <summary>
        /// Rebuilt on every emission; a badge type missing from it reads as 0.
        /// </summary>
        private readonly Dictionary<BadgeType, int> counts = new Dictionary<BadgeType, int>();
        private IDisposable badgesSubscription;
        private string userId;

        public BadgesViewModel(IProfileBadgeQuery profileBadgeQuery)
        {
            this.profileBadgeQuery = profileBadgeQuery;
            BadgeCommand = new Command<BadgeType>(async type => await OnBadge(type));
        }

        public ICommand BadgeCommand { get; }

        public int HighFive => Count(BadgeType.HighFive);
        public int Century => Count(BadgeType.Century);
        public int DoubleTon => Count(BadgeType.DoubleTon);
        public int Jackpot => Count(BadgeType.Jackpot);
        public int BreakTheBank => Count(BadgeType.BreakTheBank);
        public int PropTrader => Count(BadgeType.PropTrader);
        public int HeavyWeight => Count(BadgeType.HeavyWeight);
        /// <summary>
        /// The property is named NoiseMaker, but it reads the enum member Noisemaker.
        /// </summary>
        public int NoiseMaker => Count(BadgeType.Noisemaker);
        public int ExpertTrader => Count(BadgeType.ExpertTrader);

        public void Init(NavObj nav)
        {
            userId = nav.UserId;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            badgesSubscription?.Dispose();
            // Uses the userId stored by Init, so Init is expected to run before the view appears.
            badgesSubscription = profileBadgeQuery.Get(userId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(badges =>
                {
                    // Clearing first drops a badge absent from the latest result back to 0. If a
                    // type appears twice, the last entry wins.
                    counts.Clear();
                    foreach (var badge in badges ?? Enumerable.Empty<BadgeModel>())
                    {
                        counts[badge.BadgeType] = badge.NumAwarded;
                    }

                    // An empty property name signals that every property changed, which is how all
                    // nine computed counts refresh at once.
                    OnPropertyChanged(string.Empty);
                }, _ => { });
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            badgesSubscription?.Dispose();
        }

        private int Count(BadgeType type) => counts.TryGetValue(type, out var count) ? count : 0;

        private Task OnBadge(BadgeType type)
        {
            // Resource keys are built from the enum name; for example, Century reads
            // ProfileBadges_Title_Century and ProfileBadges_Message_Century in the resources'
            // culture.
            return DisplayAlert(Resources.ResourceManager.GetString($"ProfileBadges_Title_{type}", Resources.Culture),
                Resources.ResourceManager.GetString($"ProfileBadges_Message_{type}", Resources.Culture), Resources.AlertMessage_OK);
        }

        /// <summary>
        /// Navigation argument: whose badges.
        /// </summary>
        public class NavObj
        {
            public string UserId { get; set; }
        }
    }
}
