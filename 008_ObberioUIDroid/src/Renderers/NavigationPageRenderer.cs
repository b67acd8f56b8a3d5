using System;
using System.ComponentModel;
using System.Windows.Input;
using Android.Content;
using Android.Views;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Droid.Controls;
using Obberio.UI.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(NavigationPage), typeof(Obberio.UI.Droid.Renderers.NavigationPageRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    /// <summary>
    /// Renderer that keeps the custom toolbar's title, title image, primary button and cancel
    /// button in step with the navigation page's current page, following changes to that page as
    /// they happen.
    /// </summary>
    public class NavigationPageRenderer : Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer
    {
        #region Private Members
        /// <summary>
        /// The current page of the navigation page.
        /// </summary>
        private Page currentPage;

        /// <summary>
        /// The primary button on the custom toolbar.
        /// </summary>
        private Android.Widget.Button primaryButton;

        /// <summary>
        /// The custom cancel button on the custom toolbar.
        /// </summary>
        private Android.Widget.Button customCancelButton;

        /// <summary>
        /// Determines whether the class object is disposed.
        /// </summary>
        private bool isDisposed;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationPageRenderer"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public NavigationPageRenderer(Context context) : base(context)
        {
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Dispose the specified disposing.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs once; the flag keeps a second dispose from detaching handlers again or calling
            // the base twice.
            if (disposing && !isDisposed)
            {
                if (currentPage != null)
                {
                    // Detaching the page handler keeps the page from calling back into this
                    // renderer after it is disposed.
                    currentPage.PropertyChanged -= CurrentPage_PropertyChanged;
                    currentPage = null;
                }

                if (primaryButton != null)
                {
                    primaryButton.Click -= PrimaryButton_Click;
                    primaryButton = null;
                }

                if (customCancelButton != null)
                {
                    customCancelButton.Click -= CustomCancelButton_Click;
                    customCancelButton = null;
                }

                isDisposed = true;
                // Base disposal runs only inside the guarded branch, so a call with disposing
                // false never reaches it.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Called when the element is changed.
        /// </summary>
        /// <param name="e">The event argument.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);
            // NewElement is null when the renderer is detached, and there is no page to follow
            // then.
            if (e.NewElement != null)
                SetCurrentPage(Element.CurrentPage);
        }

        /// <summary>
        /// Raises the element property changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event argument.</param>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only a change of the current page moves the subscription; other property changes are
            // handled by the base renderer.
            if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
                SetCurrentPage(Element.CurrentPage);
        }

        /// <summary>
        /// Raised when the the current page of the navigation page property has changed.
        /// </summary>
        /// <param name="sender">The element that is sending the event.</param>
        /// <param name="e">The changed property event argument.</param>
        void CurrentPage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Page here is always the one subscribed in SetCurrentPage, so the cast holds.
            if (e.PropertyName == Page.TitleProperty.PropertyName || e.PropertyName == NavigationPageExtensions.TitleImageProperty.PropertyName)
            {
                var page = (Page)sender;
                SetupTitleView(page);
            }

            if (e.PropertyName == NavigationPageExtensions.HasPrimaryButtonProperty.PropertyName)
            {
                var page = (Page)sender;
                SetupPrimaryButton(page);
            }
            if (e.PropertyName == NavigationPageExtensions.HasCustomCancelButtonProperty.PropertyName)
            {
                var page = (Page)sender;
                SetupCustomCancelButton(page);
            }

            // A tabbed page switching tabs changes which child title is shown, so the title view
            // is rebuilt.
            if(sender is TabbedPage)
            {
                TabbedPage tabbedPage = sender as TabbedPage;
                if(e.PropertyName == "CurrentPage")
                {
                    SetupTitleView((Page)sender);
                    SetupPrimaryButton((Page)sender);
                    SetupCustomCancelButton((Page)sender);
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the current page.
        /// </summary>
        /// <param name="page">Page.</param>
        void SetCurrentPage(Page page)
        {
            // Unsubscribes from the previous page first so a page that was popped or replaced no
            // longer drives the toolbar.
            if (currentPage != null)
                currentPage.PropertyChanged -= CurrentPage_PropertyChanged;

            currentPage = page;
            // Assumes a non-null page; a null current page would throw here.
            currentPage.PropertyChanged += CurrentPage_PropertyChanged;
            SetupTitleView(currentPage);
            SetupPrimaryButton(currentPage);
            // All three toolbar parts are refreshed because the new page may differ in each of
            // them.
            SetupCustomCancelButton(page);
        }

        /// <summary>
        /// Sets the up title view.
        /// </summary>
        /// <param name="page">Page.</param>
        void SetupTitleView(Page page)
        {
            bool hasNavigationBar = page.GetHasNavigationBar();
            // Writes the extension value back onto the page so the base renderer shows or hides
            // the bar to match.
            NavigationPage.SetHasNavigationBar(page, hasNavigationBar);

            ToolbarWithSubtitle toolbar = FindViewById<ToolbarWithSubtitle>(Resource.Id.obberio_subtitle_toolbar);
            // The toolbar may not be inflated yet; the setup is skipped and runs again on the next
            // page or property change.
            if (toolbar == null)
                return;

            string title = string.Empty;
            FileImageSource titleImage = default(FileImageSource);

            if (page is TabbedPage)
            {
                TabbedPage tabbedPage = page as TabbedPage;
                // A tabbed page shows the selected tab's title, and an empty string when there is
                // no selected tab.
                title = page.GetOverrideTitleSetEmpty() ? string.Empty : tabbedPage?.CurrentPage?.Title;
            }
            else
                title = page.GetOverrideTitleSetEmpty() ? string.Empty : page.Title;

            titleImage = page.GetTitleImage();

            if(page is MultiPage<Page>)
            {
                var childPage = ((MultiPage<Page>)page).CurrentPage;
                // The selected child's image replaces the container's own image, even when the
                // child has none.
                titleImage = childPage.GetTitleImage();
                // The child can hide the title while its image is still shown.
                if (childPage.GetHideTitle())
                {
                    toolbar.SetTitle(string.Empty);
                    toolbar.SetImage(titleImage);
                    return;
                }

                toolbar.SetTitle(title ?? string.Empty);
                toolbar.SetImage(titleImage);
                return;

            }

            toolbar.SetTitle(title ?? string.Empty);
            toolbar.SetImage(titleImage);
        }

        /// <summary>
        /// Sets up the primary button.
        /// </summary>
        /// <param name="page">Page.</param>
        void SetupPrimaryButton(Page page)
        {
            // For multi-pages the button settings come from the selected child, not the container.
            Page childPage = default(Page);

            if(page is MultiPage<Page>)
            {
                childPage = ((MultiPage<Page>)page).CurrentPage;
            }
            else
            {
                childPage = page;
            }

            ToolbarWithSubtitle toolbar = FindViewById<ToolbarWithSubtitle>(Resource.Id.obberio_subtitle_toolbar);
            if (toolbar == null)
                return;

            // The button is hidden only when it is visible, so a page without one leaves the
            // toolbar unchanged.
            if (childPage.GetHasPrimaryButton() == false)
            {
                if (toolbar.IsPrimaryButtonVisibile())
                    toolbar.HidePrimaryButton();

                return;
            }

            string primaryButtonText = childPage.GetPrimaryButtonText();
            ICommand primaryButtonCommand = childPage.GetPrimaryButtonCommand();
            toolbar.SetPrimaryButtonText(primaryButtonText);
            toolbar.ShowPrimaryButton();

            if (primaryButton != null)
            {
                // Detaching before reattaching keeps repeated setups from adding several handlers,
                // which would run the command more than once per tap.
                primaryButton.Click -= PrimaryButton_Click;
                primaryButton = null;
            }

            primaryButton = FindViewById<Android.Widget.Button>(Resource.Id.toolbarPrimaryButton);
            primaryButton.Click += PrimaryButton_Click;
        }

        /// <summary>
        /// Occurs when primary button click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The event argument.</param>
        private void PrimaryButton_Click(object sender, EventArgs e)
        {
            // The command is read from the same page used in setup, and its value is read at tap
            // time, so command changes after setup still apply.
            var page = currentPage is MultiPage<Page> ? ((MultiPage<Page>)currentPage).CurrentPage : currentPage;
            var command = page.GetPrimaryButtonCommand();
            command.Execute(currentPage);
        }

        /// <summary>
        /// Sets up the custom cancel button.
        /// </summary>
        /// <param name="page">Page.</param>
        void SetupCustomCancelButton(Page page)
        {
            Page childPage = default(Page);

            if (page is MultiPage<Page>)
            {
                childPage = ((MultiPage<Page>)page).CurrentPage;
            }
            else
            {
                childPage = page;
            }

            ToolbarWithSubtitle toolbar = FindViewById<ToolbarWithSubtitle>(Resource.Id.obberio_subtitle_toolbar);
            if (toolbar == null)
                return;

            // Turning the cancel button off does not restore the back button cleared below.
            if (childPage.GetHasCustomCancelButton() == false)
            {
                if (toolbar.IsCustomCancelButtonVisible())
                    toolbar.HideCustomCancelButton();

                return;
            }

            // The custom cancel button takes the back button's place, so the back button is
            // removed from the child page.
            NavigationPage.SetHasBackButton(childPage, false);

            string customCancelButtonText = childPage.GetCustomCancelButtonText();
            ICommand customCancelButtonCommand = childPage.GetCustomCancelButtonCommand();
            toolbar.SetCustomCancelButtonText(customCancelButtonText);
            toolbar.ShowCustomCancelButton();

            if (customCancelButton != null)
            {
                // Detaching here has the same purpose as for the primary button: only one handler
                // per tap.
                customCancelButton.Click -= CustomCancelButton_Click;
                customCancelButton = null;
            }

            customCancelButton = FindViewById<Android.Widget.Button>(Resource.Id.toolbarCustomCancelButton);
            customCancelButton.Click += CustomCancelButton_Click;
        }

        /// <summary>
        /// Occurs when custom cancel button click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The event argument.</param>
        private void CustomCancelButton_Click(object sender, EventArgs e)
        {
            // The page is passed as the command parameter.
            var page = currentPage is MultiPage<Page> ? ((MultiPage<Page>)currentPage).CurrentPage : currentPage;
            var command = page.GetCustomCancelButtonCommand();
            command.Execute(currentPage);
        }
        #endregion
    }
}
