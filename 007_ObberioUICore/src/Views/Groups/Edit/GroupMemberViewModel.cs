/*
 * Holds one member's display state for a list row. The Name setter also raises a change notice for
 * Abbreviation, which is computed from Name on every read. The commands are assigned by the owning
 * list view model, so every row shares the list's command instances.
 */
using System.Windows.Input;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Groups.Edit
{
    /// <summary>
    /// One member row of a group's member list (GroupMemberView), on the create and view group screens.
    /// </summary>
    public class GroupMemberViewModel : BaseViewModel
    {
        public DeUserCompact User { get; set; }

        private string _name;
        /// <summary>
        /// Abbreviation has no setter, so without this onChanged notice a bound avatar would keep
        /// showing the old abbreviation after Name changes.
        /// </summary>
        public string Name { get => _name; set => SetProperty(ref _name, value, () => OnPropertyChanged(nameof(Abbreviation))); }

        public string Abbreviation => Name.CreateAvatarAbbreviation();

        public string AdminText => Resources.GroupMemberView_GroupAdmin;

        private bool _isAdmin;
        public bool IsAdmin { get => _isAdmin; set => SetProperty(ref _isAdmin, value); }

        private bool _isCreator;
        public bool IsCreator { get => _isCreator; set => SetProperty(ref _isCreator, value); }

        private bool _isDemo;
        public bool IsDemo { get => _isDemo; set => SetProperty(ref _isDemo, value); }

        private bool _canDisplayActionSheet;
        public bool CanDisplayActionSheet { get => _canDisplayActionSheet; set => SetProperty(ref _canDisplayActionSheet, value); }

        public ICommand DisplayActionSheetCommand { get; set; }

        public ICommand ViewProfileCommand { get; set; }
    }
}
