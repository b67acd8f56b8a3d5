/*
 * Represents one feed section: an observable collection of item view models that also carries its
 * ItemType and the command that shows the whole section. Because the section is itself the
 * collection, feed updates replace its items in place with ReplaceRange instead of swapping the
 * object. Both properties raise PropertyChanged only when their value changes.
 */
using System.ComponentModel;
using System.Windows.Input;
using MvvmHelpers;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views.Templates;

namespace Obberio.UI.Core.Views.Discover
{
    public class GroupedDiscoverItemViewModel : ObservableRangeCollection<ItemViewModel>
    {
        private ICommand seeAllCommand;
        private DiscoverItemType itemType;

        public ICommand SeeAllCommand
        {
            get => seeAllCommand;
            set
            {
                if (Equals(seeAllCommand, value))
                {
                    return;
                }

                seeAllCommand = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SeeAllCommand)));
            }
        }

        public DiscoverItemType ItemType
        {
            get => itemType;
            set
            {
                if (itemType == value)
                {
                    return;
                }

                itemType = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ItemType)));
            }
        }

        public GroupedDiscoverItemViewModel(
            ObservableRangeCollection<ItemViewModel> initialCollection
        ) : base(initialCollection)
        {
        }

    }
}
