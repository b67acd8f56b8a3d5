/*
 * Turns discover models into item view models and refreshes existing ones. ToViewModel creates a
 * fresh user or group view model and fills it through the private UpdateViewModel overloads. Those
 * overloads copy identity, rank and display fields and wrap the ranking fields in a new
 * RankedData. The public UpdateViewModel picks the overload from the model's runtime type and
 * casts the view model to match.
 */
using Obberio.UI.Core.Views.Templates;
using MvvmHelpers;
using Obberio.UI.Core.Models;
using Xamarin.Forms;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;
namespace Obberio.UI.Core.Views.Discover
{
    // This class is for carrying out smaller functions from the main DiscoverViewModel, so that it's more readable & easier to manage.
    public static class DiscoverViewModelExtensions
    {

        /// <summary>
        /// The view model must be the counterpart of the model: a user model with a group view
        /// model throws InvalidCastException. A null model, or any type other than user or group,
        /// leaves the view model unchanged.
        /// </summary>
        public static void UpdateViewModel(this ItemViewModel viewmodel, DiscoverItemModel model)
        {

            switch (model)
            {

                case UserDiscoverItemModel _:

                    ((UserItemViewModel)viewmodel).UpdateViewModel((UserDiscoverItemModel)model);

                    break;

                case GroupDiscoverItemModel _:

                    ((GroupItemViewModel)viewmodel).UpdateViewModel((GroupDiscoverItemModel)model);

                    break;
            }

        }
        /// <summary>
        /// Returns the filled instance, because the group overload returns its argument.
        /// </summary>
        public static GroupItemViewModel ToViewModel(this GroupDiscoverItemModel model)
        {
            return new GroupItemViewModel().UpdateViewModel(model);
        }

        private static GroupItemViewModel UpdateViewModel(this GroupItemViewModel viewmodel, GroupDiscoverItemModel model)
        {

            viewmodel.Id = model.Id;
            viewmodel.Rank = model.Rank;
            viewmodel.Name = model.Name;
            viewmodel.IsPaid = model.IsPaid;
            viewmodel.IsMember = model.IsMember;
            viewmodel.LastImageUpdate = model.LastPhotoUpload;
            viewmodel.LastMessageText = model.LastMessageText;
            // The restriction type maps to two flags, and at most one of them is true; any other
            // value leaves both false.
            viewmodel.IsViewOnly = model.GroupRestrictionType == GroupRestrictionType.ViewOnly;
            viewmodel.IsAdminOnly = model.GroupRestrictionType == GroupRestrictionType.AdminOnly;
            // Each update assigns a new RankedData object rather than changing the existing one.
            viewmodel.RankedData = new RankedData
            {
                RankedBy = model.RankedBy,
                RankedValue = model.RankedValue,
                RankedByDuration = model.RankedByDuration
            };
            return viewmodel;

        }
        //------------------Users
        public static UserItemViewModel ToViewModel(this UserDiscoverItemModel model)
        {
            var result = new UserItemViewModel();
            result.UpdateViewModel(model);
            return result;
        }

        /// <summary>
        /// Fills an existing view model in place, so the same method serves both creation and later
        /// updates of a user item.
        /// </summary>
        private static void UpdateViewModel(this UserItemViewModel viewmodel, UserDiscoverItemModel model)
        {
            viewmodel.Id = model.Id;
            viewmodel.Rank = model.Rank;
            viewmodel.FirstName = model.FirstName;
            viewmodel.LastName = model.LastName;
            viewmodel.LastImageUpdate = model.LastPhotoUpload;
            viewmodel.IsMentor = model.IsMentor;
            viewmodel.IsDemo = model.IsDemo;
            viewmodel.LastImageUpdate = model.LastPhotoUpload;
            viewmodel.IsFollowing = model.IsFollowing;
            viewmodel.RankedData = new RankedData
            {
                RankedBy = model.RankedBy,
                RankedByDuration = model.RankedByDuration,
                RankedValue = model.RankedValue
            };
        }

    }
}
