/*
 * Code-behind for a group chat page that follows its view model. Each binding context change
 * disposes the earlier subscriptions. For a GroupChatViewModel it then subscribes to the scroll
 * and tap interactions and to the CanExecuteChanged events of two commands. Command availability
 * adds or removes matching toolbar items. Scroll requests run on a short timer, and messages
 * appearing near the end of the list ask for older messages. The subscription fields are kept so
 * the next context change can dispose them.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Interactions;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Controls;
using Obberio.Domain.Enums;
using Obberio.Domain.Commands;
using System.Windows.Input;
using System.Reflection;

namespace Obberio.UI.Core.Views.Groups.Chat
{
	public partial class GroupChatView : BaseView
	{
		#region FIELDS

		IDisposable ScrollToBottomSubscription;
		IDisposable ScrollToNewMessagesSubscription;

		IDisposable LeaderboardCanExecuteChangedSubscription;
		IDisposable GroupInfoCanExecuteChangedSubscription;
		IDisposable OnTapSubscription;

		GroupChatViewModel viewmodel;
		#endregion


		public GroupChatView()
		{
			InitializeComponent();
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Clearing every subscription first means a context swap leaves no handlers on the
			// previous view model, and a null context leaves them all cleared.
			ScrollToBottomSubscription?.Dispose();
			ScrollToBottomSubscription = null;

			ScrollToNewMessagesSubscription?.Dispose();
			ScrollToNewMessagesSubscription = null;

			LeaderboardCanExecuteChangedSubscription?.Dispose();
			LeaderboardCanExecuteChangedSubscription = null;

			GroupInfoCanExecuteChangedSubscription?.Dispose();
			GroupInfoCanExecuteChangedSubscription = null;

			OnTapSubscription?.Dispose();
			OnTapSubscription = null;

			// A context of any other type yields null here, so no new subscriptions are made.
			viewmodel = BindingContext as GroupChatViewModel;
			if (viewmodel != null)
			{
				ScrollToBottomSubscription = viewmodel.ScrollToBottomInteraction.WeakSubscribe(OnScrollToBottom);
				ScrollToNewMessagesSubscription = viewmodel.ScrollToNewMessagesInteraction.WeakSubscribe(OnScrollToNewMessages);

				OnTapSubscription = viewmodel.OnTapInteraction.WeakSubscribe(OnTap);

				SetupLeaderboardCommandMonitor(viewmodel);
				SetupGroupInfoCommandMonitor(viewmodel);
			}

		}

		void OnTap(object sender, EventArgs e)
		{
			EntryMessage.Focus();
		}

		void SetupLeaderboardCommandMonitor(GroupChatViewModel vm)
		{
			var command = vm.LeaderboardCommand;
			// The event is found by reflection on the command's runtime type, not on ICommand
			// itself.
			var eventInfo = command.GetType().GetEvent(nameof(ICommand.CanExecuteChanged));
			LeaderboardCanExecuteChangedSubscription = eventInfo.WeakSubscribe(command, OnLeaderboardCanExecuteChanged);
			// One direct call applies the current CanExecute state now, since the event only
			// reports later changes.
			OnLeaderboardCanExecuteChanged(command, EventArgs.Empty);
		}

		void SetupGroupInfoCommandMonitor(GroupChatViewModel vm)
		{
			var command = vm.GroupInfoCommand;
			var eventInfo = command.GetType().GetEvent(nameof(ICommand.CanExecuteChanged));
			GroupInfoCanExecuteChangedSubscription = eventInfo.WeakSubscribe(command, OnGroupInfoCanExecuteChanged);
			OnGroupInfoCanExecuteChanged(command, EventArgs.Empty);
		}

		void OnLeaderboardCanExecuteChanged(object sender, EventArgs e)
		{
			var command = (ICommand)sender;
			// The Contains checks stop the item being added twice or removed when absent;
			// CanExecute true with the item already shown does nothing.
			if (command.CanExecute(null) && !ToolbarItems.Contains(LeaderboardToolbarItem))
			{
				ToolbarItems.Add(LeaderboardToolbarItem);
			}
			else if (!command.CanExecute(null) && ToolbarItems.Contains(LeaderboardToolbarItem))
			{
				ToolbarItems.Remove(LeaderboardToolbarItem);
			}
		}

		void OnGroupInfoCanExecuteChanged(object sender, EventArgs e)
		{
			var command = (ICommand)sender;
			if (command.CanExecute(null) && !ToolbarItems.Contains(GroupInfoToolbarItem))
			{
				ToolbarItems.Add(GroupInfoToolbarItem);
			}
			else if (!command.CanExecute(null) && ToolbarItems.Contains(GroupInfoToolbarItem))
			{
				ToolbarItems.Remove(GroupInfoToolbarItem);
			}
		}

		void OnScrollToBottom(object sender, EventArgs e)
		{
			// A one-shot timer defers the scroll by 50 ms; returning false stops it from
			// repeating.
			Device.StartTimer(TimeSpan.FromMilliseconds(50), () =>
			 {
				 ScrollToBottom();
				 return false;
			 });
		}

		void OnScrollToNewMessages(object sender, EventArgs e)
		{
			Device.StartTimer(TimeSpan.FromMilliseconds(50), () =>
			{
				ScrollToNewMessages();
				return false;
			});
		}

		#region PRIVATE METHODS
		void DismissKeyboard(object sender, ItemTappedEventArgs e)
		{
			// The keyboard helper is resolved and run only on iOS; other platforms do nothing.
			if (Device.RuntimePlatform == Device.iOS)
			{
				DependencyService.Get<IKeyboardHelper>().Execute();
			}
		}

		void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
		{
			if (e.Item is BaseMessageViewModel appearingMessage)
			{
				LoadPreviousPage(appearingMessage);
				appearingMessage.OnViewAppearing();
			}

		}

		void LoadPreviousPage(BaseMessageViewModel appearingMessage)
		{
			// No request is made while a load is running or when no older messages are available.
			if (!viewmodel.IsPreviousMessagesAvailable || viewmodel.Messages == null) { return; }
			if (viewmodel.IsLoadingMessages) { return; }

			// This is the item's index, not a count; -1 means the item is not in Messages.
			var count = viewmodel.Messages.IndexOf(appearingMessage);

			if (count == -1){return;}
			// With 20 messages, indexes 15 to 19 (the last five) exceed 14 and trigger the load.
			if (count > viewmodel.Messages.Count - 6)
			{
				viewmodel.LoadPreviousCommand?.Execute(null);
			}
		}

		void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Clearing the selection at once keeps rows from staying highlighted.
			MessagesListView.SelectedItem = null;
		}

		void ScrollToBottom()
		{
			// The first item of ItemsSource is the target and is aligned to the End position; an
			// empty or non-matching source returns without scrolling.
			var firstItemInQueue = (MessagesListView.ItemsSource as System.Collections.Generic.IEnumerable<BaseChatViewModel>)?.FirstOrDefault<BaseChatViewModel>();

			if (firstItemInQueue == null) { return; }

			MessagesListView.ScrollTo(firstItemInQueue, ScrollToPosition.End, animated: false);
		}

		void ScrollToNewMessages()
		{
			// The target is the first event message whose id is NEWMSG or BACKTOMSG; it is aligned
			// to the Start position.
			var newMessageItem = (MessagesListView.ItemsSource as System.Collections.Generic.IEnumerable<BaseChatViewModel>)?.FirstOrDefault<BaseChatViewModel>(item => item.ChatItem.ChatMsgType == ChatMsgType.EventMsg && (item.ChatItem.ChatMsgId == EnuEventMsgType.NEWMSG.ToString() || item.ChatItem.ChatMsgId == EnuEventMsgType.BACKTOMSG.ToString()));

			// Without such a marker, the view falls back to the scroll-to-bottom behaviour.
			if (newMessageItem == null)
			{
				ScrollToBottom();
				return;
			}

			MessagesListView.ScrollTo(newMessageItem, ScrollToPosition.Start, animated: false);
		}
		#endregion
	}
}
