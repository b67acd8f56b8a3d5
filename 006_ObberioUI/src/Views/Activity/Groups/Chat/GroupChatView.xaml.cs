/*
 * Code-behind for a group chat view: each time the binding context changes, it disposes any
 * earlier subscription and subscribes through WeakSubscribe to the new view model's scroll
 * request, then scrolls the message list to the requested message without animation.
 */
using Obberio.UI.Interactions;

namespace Obberio.UI.Views.Activity.Groups.Chat;

public partial class GroupChatView
{
    private IDisposable? ScrollToMessageSubscription;
    private IDisposable? OnTapSubscription;
    private GroupChatViewModel? viewmodel;

    public GroupChatView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Disposing first keeps a replaced or cleared view model from still scrolling this view.
        ScrollToMessageSubscription?.Dispose();
        ScrollToMessageSubscription = null;

        OnTapSubscription?.Dispose();
        OnTapSubscription = null;

        // A null or non-GroupChatViewModel context leaves the view with no subscription.
        viewmodel = BindingContext as GroupChatViewModel;
        if (viewmodel is not null)
        {
            ScrollToMessageSubscription = viewmodel.ScrollToMessageInteraction.WeakSubscribe(OnScrollToItem);
        }
    }

    private void OnScrollToItem(object? sender,ValueEventArgs<BaseMessageViewModel> e)
    {
        if (e?.Value is null)
        {
            return;
        }

        // Don't use ScrollToPosition.Center, it often causes the CollectionView to get super in-sync and it starts an automatic scrolling loop
        MessagesCollectionView.ScrollTo(e.Value, position: ScrollToPosition.End, animate: false);
    }
}
