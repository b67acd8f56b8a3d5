/*
 * On iOS, this page handler raises the page's bottom padding to the keyboard's height while the
 * keyboard is up and puts the old padding back when it hides. ConnectHandler registers the
 * keyboard observers and DisconnectHandler disposes them. The padding from before the keyboard is
 * saved once in a nullable field and held until hide. A second will-show, such as a keyboard frame
 * change, therefore starts again from that saved value. A recursive UIView extension finds the
 * focused view.
 */
using Obberio.UI.Views;
using CoreFoundation;
using Foundation;
using UIKit;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Microsoft.Maui;

namespace Obberio.UI.Platforms.iOS;

public class BaseView2Handler : PageHandler
{
    private NSObject? willShowObserver;
    private NSObject? willHideObserver;
    /// <summary>
    /// Padding from before the keyboard appeared; null means no keyboard adjustment is in effect.
    /// </summary>
    private Thickness? originalPaddingBeforeKeyboard;

    private BaseView2? BaseView => VirtualView as BaseView2;

    protected override void ConnectHandler(Microsoft.Maui.Platform.ContentView nativeView)
    {
        SubscribeToKeyboardEvents();

        base.ConnectHandler(nativeView);
    }

    protected override void DisconnectHandler(Microsoft.Maui.Platform.ContentView nativeView)
    {
        UnsubscribeFromKeyboardEvents();

        base.DisconnectHandler(nativeView);
    }

    #region Keyboard

    private void SubscribeToKeyboardEvents()
    {
        willShowObserver = UIKeyboard.Notifications.ObserveWillShow(OnKeyboardWillShow);
        willHideObserver = UIKeyboard.Notifications.ObserveWillHide(OnKeyboardWillHide);
    }

    private void OnKeyboardWillShow(object? sender, UIKeyboardEventArgs args)
    {
        // Depth-first search of the controller's view tree; gives null when no view has focus.
        var view = ViewController!.View!.FindFirstResponder();

        if (view is UITextView {ScrollEnabled: true} focusedUiTextView)
        {
            // this is a hack to make the textview not display weird
            focusedUiTextView.ScrollEnabled = false;

            // Scrolling is turned back on 250 ms later on the main queue.
            var time = new DispatchTime(DispatchTime.Now, TimeSpan.FromMilliseconds(250));
            DispatchQueue.MainQueue.DispatchAfter(time, () =>
            {
                focusedUiTextView.ScrollEnabled = true;
            });
        }

        // only for the time of the visible keyboard
        originalPaddingBeforeKeyboard ??= ((Page)BaseView!).Padding;

        // Because of ??= above, a second will-show reuses the saved padding instead of the raised
        // one. The bottom is replaced rather than added to: an original bottom of 20 with a
        // 336-point keyboard gives 336.
        var padding = originalPaddingBeforeKeyboard.Value;

        ((Page)BaseView!).Padding =
            new Thickness(padding.Left, padding.Top, padding.Right, (double)args.FrameEnd.Size.Height);
    }

    private void OnKeyboardWillHide(object? sender, UIKeyboardEventArgs args)
    {
        var originalPadding = originalPaddingBeforeKeyboard;

        // A hide with no matching show leaves the padding as it is.
        if (originalPadding == null)
        {
            return;
        }

        // Clearing the field lets the next show save the padding afresh.
        originalPaddingBeforeKeyboard = null;
        ((Page)BaseView!).Padding = originalPadding.Value;
    }

    private void UnsubscribeFromKeyboardEvents()
    {
        // The null checks and resets make a repeated disconnect do nothing.
        if (willShowObserver != null)
        {
            willShowObserver.Dispose();
            willShowObserver = null;
        }

        if (willHideObserver != null)
        {
            willHideObserver.Dispose();
            willHideObserver = null;
        }
    }

    #endregion
}

/// <summary>
/// Provides extension methods for finding the view that is first responder.
/// </summary>
public static class UIViewExtensions
{
    /// <summary>
    /// Checks the view itself first, then each subview's subtree in order, and returns the first
    /// match.
    /// </summary>
    internal static UIView? FindFirstResponder(this UIView view)
    {
        if (view.IsFirstResponder)
        {
            return view;
        }

        foreach (UIView subView in view.Subviews)
        {
            UIView? firstResponder = subView.FindFirstResponder();

            if (firstResponder != null)
            {
                return firstResponder;
            }
        }

        return null;
    }
}
