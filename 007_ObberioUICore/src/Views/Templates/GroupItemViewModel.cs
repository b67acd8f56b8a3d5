/*
 * Backs one group entry in a list with its name, last message, access flags, membership, selection
 * and ranking, and raises change notifications so bound views refresh. Setters whose values feed
 * derived properties also notify those derived names, since the derived ones have no setters of
 * their own. Running ShowCommand sends members to the group chat and everyone else to the
 * non-member group view. IsBusy guards that command so a second run can't start while a navigation
 * is still pending.
 */
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Extensions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.Groups.Edit;

namespace Obberio.UI.Core.Views.Templates 
{
    public class GroupItemViewModel : ItemViewModel 
    {
        private string name;
        private string lastMessageText;
        private DateTime lastMessageTimestamp;
        private bool isViewOnly;
        private bool isAdminOnly;
        private bool isPaid;
        private bool isMember;
        private RankedData rankedData;

        public string Name 
        {
            get => name;
            set 
            {
                // Returning early on an equal value means bindings are notified only on a real
                // change.
                if (Equals(name, value))
                    return;
                
                name = value;
                // Abbreviation is computed from Name, so it has to be announced here or views
                // showing it would keep the old text.
                OnPropertyChanged(nameof(Abbreviation));
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Recomputed on every read from the current Name, with nothing cached.
        /// </summary>
        public string Abbreviation => Name.CreateAvatarAbbreviation();
        
        public string LastMessageText 
        {
            get => lastMessageText;
            set 
            {
                if (Equals(lastMessageText, value))
                    return;
                
                lastMessageText = value;   
                OnPropertyChanged();
            }
        }
        
        public DateTime LastMessageTimestamp 
        {
            get => lastMessageTimestamp;
            set 
            {
                if (Equals(lastMessageTimestamp, value))
                    return;
                
                lastMessageTimestamp = value;   
                OnPropertyChanged();
            }
        }
        
        public bool IsViewOnly 
        {
            get => isViewOnly;
            set 
            {
                if (isViewOnly == value)
                    return;

                isViewOnly = value;
                // IsOpen depends on this flag, so a change here must also refresh IsOpen.
                OnPropertyChanged(nameof(IsOpen));
                OnPropertyChanged();
            }
        }
        
        public bool IsAdminOnly
        {
            get => isAdminOnly;
            set 
            {
                if (isAdminOnly == value)
                    return;

                isAdminOnly = value;
                // Same as IsViewOnly: either flag changing can flip IsOpen.
                OnPropertyChanged(nameof(IsOpen));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only when both flags are false; for example, IsViewOnly false with IsAdminOnly true
        /// gives false.
        /// </summary>
        public bool IsOpen => !IsViewOnly && !IsAdminOnly;

        public bool IsPaid 
        {
            get => isPaid;
            set 
            {
                if (isPaid == value)
                    return;

                isPaid = value;
                OnPropertyChanged();
            }
        }
        
        public bool IsMember 
        {
            get => isMember;
            set 
            {
                if (isMember == value)
                    return;

                isMember = value;
                OnPropertyChanged();
            }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public RankedData RankedData
        {
            get => rankedData;
            set
            {
                if (Equals(rankedData, value))
                    return;

                rankedData = value;
                OnPropertyChanged();
            }
        }

        public GroupItemViewModel()
        {
            // The async lambda is awaited inside the command, so OnShowCommand's own try/catch is
            // what handles any failure.
            ShowCommand = new Command(async () => await OnShowCommand());
        }

        private async Task OnShowCommand()
        {
            // Ignores repeated executions while a previous navigation is still in progress.
            if (IsBusy)
                return;

            IsBusy = true;
            
            try
            {
                // Check if user is a member of group
                if (IsMember)
                {
                    // User is a member so go to group chat
                    var nav = new GroupChatViewModel.NavParameter { GroupId = Id, GroupName = Name };
                    // Members get the chat with both id and name; the non-member path below passes
                    // only the id.
                    await this.Show<GroupChatViewModel>(nav);
                }
                else
                {
                    // User is not a member so go to view group for non members
                    var nav = new ViewGroupAsNonMemberViewModel.NavObj { GroupId = Id };
                    await this.Show<ViewGroupAsNonMemberViewModel>(nav);                    
                }
            }
            catch(Exception exception)
            {
                // Clearing the flag before awaiting the alert lets the command run again while the
                // alert is shown.
                IsBusy = false;
                await this.DisplayAlert(Resx.Resources.SuggestedView_JoinError_Title, Resx.Resources.SuggestedView_JoinError_Message, Resx.Resources.AlertMessage_OK);
                // The exception is logged only after the awaited alert call completes.
                exception.Log();
            }
            finally
            {
                // Runs on both success and failure, so IsBusy never stays set after the command
                // finishes.
                IsBusy = false;
            }
        }
    }
}
