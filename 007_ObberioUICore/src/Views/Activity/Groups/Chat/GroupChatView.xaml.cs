/*
 * Keeps this chat page in step with its GroupChatViewModel each time the binding context changes.
 * Existing subscriptions are released first, then new ones are made to the view model's scroll and
 * tap interactions and to its group-info command's CanExecuteChanged event. Scroll requests move
 * the message list, taps focus the message entry, and the command's CanExecute state decides
 * whether the group-info toolbar item is shown.
 */
using Obberio.UI.Core.Interactions;
using System.Reflection;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupChatView : BaseView
    {
        IDisposable ScrollToMessageSubscription;
        IDisposable GroupInfoCanExecuteChangedSubscription;
        IDisposable OnTapSubscription;

        GroupChatViewModel viewmodel;

        public GroupChatView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Released before rebinding so a former view model stops driving this view; if the new
            // context is not a GroupChatViewModel, no subscriptions remain.
            ScrollToMessageSubscription?.Dispose();
            ScrollToMessageSubscription = null;
            GroupInfoCanExecuteChangedSubscription?.Dispose();
            GroupInfoCanExecuteChangedSubscription = null;
            OnTapSubscription?.Dispose();
            OnTapSubscription = null;

            viewmodel = BindingContext as GroupChatViewModel;
            if (viewmodel != null)
            {
                ScrollToMessageSubscription = viewmodel.ScrollToMessageInteraction.WeakSubscribe(OnScrollToItem);
                OnTapSubscription = viewmodel.OnTapInteraction.WeakSubscribe(OnTap);

                SetupGroupInfoCommandMonitor(viewmodel);
            }
        }

        private void OnTap(object sender, EventArgs e) => EntryMessage.Focus();

        private void SetupGroupInfoCommandMonitor(GroupChatViewModel vm)
        {
            // The event is looked up by name on the command's runtime type.
            EventInfo eventInfo = vm.GroupInfoCommand.GetType().GetEvent("CanExecuteChanged");
            GroupInfoCanExecuteChangedSubscription = eventInfo.WeakSubscribe(vm.GroupInfoCommand, OnGroupInfoCanExecuteChanged);
            // Called once directly so the toolbar matches the current CanExecute state before any
            // change is raised.
            OnGroupInfoCanExecuteChanged(vm.GroupInfoCommand, EventArgs.Empty);
        }

        private void OnGroupInfoCanExecuteChanged(object sender, EventArgs e)
        {
            ICommand command = (ICommand)sender;
            // The Contains checks keep the item from being added twice or removed when absent.
            if (command.CanExecute(null) && !ToolbarItems.Contains(GroupInfoToolbarItem))
            {
                ToolbarItems.Add(GroupInfoToolbarItem);
                return;
            }

            if (!command.CanExecute(null) && ToolbarItems.Contains(GroupInfoToolbarItem))
            {
                ToolbarItems.Remove(GroupInfoToolbarItem);
            }
        }

        private void OnScrollToItem(object sender, ValueEventArgs<BaseMessageViewModel> e)
        {
            // Null arguments or a null message are ignored.
            if (e?.Value == null) return;

            // Places the message at the end of the visible area, without animation.
            MessagesCollectionView.ScrollTo(e.Value, null, ScrollToPosition.End, false);
        }

    }
}
