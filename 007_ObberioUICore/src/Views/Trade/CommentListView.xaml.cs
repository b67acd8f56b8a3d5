/*
 * Keeps the comment list in step with its CommentListViewModel: on each binding context change it
 * drops the previous interaction subscriptions and weakly subscribes to the new model's scroll,
 * sent and ready interactions. These interactions, and focus on the input, focus or unfocus the
 * comment input or scroll the list to its last item after a 250 ms timer.
 */
using Obberio.UI.Core.Interactions;
using Obberio.UI.Interactions;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommentListView : BaseView
    {
		private IDisposable ScrollToBottomSubscription;
		private IDisposable CommentSentSubscription;
		private IDisposable IsReadyToCommentSubscription;

		public CommentListView()
        {
            InitializeComponent();
        }

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Old subscriptions are disposed first so a replaced view model no longer drives this
			// view; a non-matching context leaves all three null.
			ScrollToBottomSubscription?.Dispose();
			ScrollToBottomSubscription = null;

			CommentSentSubscription?.Dispose();
			CommentSentSubscription = null;

			IsReadyToCommentSubscription?.Dispose();
			IsReadyToCommentSubscription = null;

			if (!(BindingContext is CommentListViewModel viewModel))
				return;

			ScrollToBottomSubscription = viewModel.ScrollToBottomInteraction.WeakSubscribe(OnScrollToBottom);
			CommentSentSubscription = viewModel.CommentSentInteraction.WeakSubscribe(OnCommentSent);
			IsReadyToCommentSubscription = viewModel.IsReadyToCommentInteraction.WeakSubscribe(OnIsReadyToComment);
		}

		private void OnScrollToBottom(object sender, EventArgs e)
		{
			ScrollToBottom();
		}

		private void OnCommentSent(object sender, EventArgs e)
		{
			commentInput.Unfocus();
		}

		private void OnIsReadyToComment(object sender, EventArgs e)
		{
			commentInput.Focus();
		}

		public void ScrollToBottom()
		{
			//Delay is to ensure keyboard has opened and resized screen before scrolling
			Device.StartTimer(TimeSpan.FromMilliseconds(250), ScrollToBottomImpl);
		}

		private void Handle_Focused(object sender, FocusEventArgs e)
		{
			Device.StartTimer(TimeSpan.FromMilliseconds(250), ScrollToBottomImpl);
		}

		/// <summary>
		/// Device.StartTimer repeats while this returns true: with no items it retries every 250 ms
		/// until one appears, and it stops once it has scrolled or the context is not a
		/// CommentListViewModel.
		/// </summary>
		private bool ScrollToBottomImpl()
		{
			if (!(BindingContext is CommentListViewModel viewModel))
				return false;

			var lastMessage = viewModel.Items.LastOrDefault();

			if (lastMessage == null)
				return true;

			commentsListView.ScrollTo(lastMessage, ScrollToPosition.End, false);
			return false;

		}

		void OnTapGestureRecognizerTapped(object sender, EventArgs args)
		{
			commentInput.Unfocus();
		}
	}
}
