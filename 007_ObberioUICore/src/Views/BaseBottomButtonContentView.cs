/*
 * Hosts view content inside a shared control template that pairs a scroll view with a bottom
 * button and an activity indicator, and keeps those parts in step with four bindable properties.
 * The constructor applies the template from application resources and sets up lazy lookups for the
 * three named template parts. Property-changed callbacks then push values onto those parts.
 * Visibility changes resize the scroll view's bottom inset so content can scroll clear of the
 * button, and the busy flag swaps the button's caption for a running indicator; a caption set
 * while busy is held in the property and shown once busy is cleared.
 */
using System;
using Obberio.UI.Core.Controls;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    public class BaseBottomButtonContentView : ContentView
    {
        #region Bindable propteries

        /// <summary>
        /// Defaults to true, so the constructor reserves room for the button before any binding
        /// applies; the callback recomputes the inset on each change.
        /// </summary>
        public static readonly BindableProperty BottomButtonIsVisibleProperty =
            BindableProperty.Create(
                "BottomButtonIsVisible",
                typeof(bool),
                typeof(BaseBottomButtonContentView),
                true,
                BindingMode.TwoWay,
                null,
                OnIsVisibleChanged);

        /// <summary>
        /// Holds the caption even while busy; the button's own Text is written from it only when
        /// not busy.
        /// </summary>
        public static readonly BindableProperty BottomButtonTextProperty =
            BindableProperty.Create(
                "BottomButtonText",
                typeof(string),
                typeof(BaseBottomButtonContentView),
                null,
                BindingMode.TwoWay,
                null,
                OnTextChanged);

        /// <summary>
        /// When true the button's text is cleared and the indicator runs; when false the caption
        /// comes back from BottomButtonText.
        /// </summary>
        public static readonly BindableProperty BottomButtonIsBusyProperty =
            BindableProperty.Create(
                "BottomButtonIsBusy",
                typeof(bool),
                typeof(BaseBottomButtonContentView),
                false,
                BindingMode.TwoWay,
                null,
                OnIsBusyChanged);

        /// <summary>
        /// Has no change callback, so this class only stores the command.
        /// </summary>
        public static readonly BindableProperty BottomButtonCommandProperty =
            BindableProperty.Create(
                "BottomButtonCommand",
                typeof(System.Windows.Input.ICommand),
                typeof(BaseBottomButtonContentView),
                null,
                BindingMode.TwoWay);

        #endregion Bindable propteries

        #region Public members

        public bool BottomButtonIsVisible
        {
            get => (bool)GetValue(BottomButtonIsVisibleProperty);

            set
            {
                // Returning early on an equal value skips both SetValue and the PropertyChanged
                // raise below.
                if (BottomButtonIsVisible == value)
                {
                    return;
                }

                SetValue(BottomButtonIsVisibleProperty, value);
                OnPropertyChanged();
            }
        }

        public string BottomButtonText
        {
            get => (string)GetValue(BottomButtonTextProperty);

            set
            {
                // Ordinal comparison, so captions differing only in case count as different and
                // are stored.
                if (string.Equals(BottomButtonText, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(BottomButtonTextProperty, value);
                OnPropertyChanged();
            }
        }

        public bool BottomButtonIsBusy
        {
            get => (bool)GetValue(BottomButtonIsBusyProperty);

            set
            {
                if (BottomButtonIsBusy == value)
                {
                    return;
                }

                SetValue(BottomButtonIsBusyProperty, value);
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand BottomButtonCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(BottomButtonCommandProperty);

            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the command type's
                // Equals, by default reference equality.
                if (Equals(BottomButtonCommand, value))
                {
                    return;
                }

                SetValue(BottomButtonCommandProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion Public members

        #region Protected members

        /// <summary>
        /// Resolving this runs the template lookup; the result is null if the template has no
        /// element named TheScrollView.
        /// </summary>
        protected CustomScrollView TheScrollView => _theScrollView.Value;

        #endregion Protected members

        #region Fields

        /// <summary>
        /// Each Lazy defers its name search until first use, then caches the found element, or
        /// null, for the view's lifetime.
        /// </summary>
        private Lazy<CustomScrollView> _theScrollView;
        private Lazy<Button> _theBottomButton;
        private Lazy<ActivityIndicator> _theActivityIndicator;

        #endregion Fields

        public BaseBottomButtonContentView()
        {
            // The template must be assigned before the lookups below, since they search the
            // children it produces.
            ControlTemplate = (ControlTemplate)Application.Current.Resources["BaseBottomButtonViewControlTemplate"];
            BackgroundColor = (Color)Application.Current.Resources["BackgroundColor"];

            _theScrollView = new Lazy<CustomScrollView>(() => FindTemplateElementByName<CustomScrollView>(this, "TheScrollView"));

            _theBottomButton = new Lazy<Button>(() => FindTemplateElementByName<Button>(this, "TheBottomButton"));

            _theActivityIndicator = new Lazy<ActivityIndicator>(() => FindTemplateElementByName<ActivityIndicator>(this, "TheActivityIndicator"));

            // Reads the default-true visibility, so the initial inset is the button's full height
            // plus its vertical margins.
            _theScrollView.Value.BottomInset = GetScrollViewInsetForBottomButton(BottomButtonIsVisible);
        }

        /// <summary>
        /// Walks the view's layout children and asks each for the named element through its name
        /// scope, returning the first match; returns null if the view is not an ILayoutController
        /// or nothing matches.
        /// </summary>
        private static T FindTemplateElementByName<T>(ContentView contentView, string name) where T : Element
        {
            if (!(contentView is ILayoutController)) return default;

            foreach (Element child in ((ILayoutController)contentView).Children)
            {
                T foundTheElement = child.FindByName<T>(name);

                if (foundTheElement != null)
                {
                    return foundTheElement;
                }
            }

            return default;
        }

        private static void OnIsBusyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BaseBottomButtonContentView view))
            {
                return;
            }

            // The caption is cleared while the indicator runs and restored from BottomButtonText
            // afterwards, so a caption changed while busy is the one shown when busy ends.
            if ((bool)newValue)
            {
                view._theBottomButton.Value.Text = null;
                view._theActivityIndicator.Value.IsRunning = true;
            }
            else
            {
                view._theActivityIndicator.Value.IsRunning = false;
                view._theBottomButton.Value.Text = view.BottomButtonText;
            }
        }

        private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BaseBottomButtonContentView view))
            {
                return;
            }

            // While busy the button stays blank; the new caption waits in the property for
            // OnIsBusyChanged to restore it.
            if (!view.BottomButtonIsBusy)
            {
                view._theBottomButton.Value.Text = view.BottomButtonText;
            }
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BaseBottomButtonContentView view))
            {
                return;
            }

            bool isVisible = (bool)newValue;

            view._theScrollView.Value.BottomInset = view.GetScrollViewInsetForBottomButton(isVisible);
        }

        /// <summary>
        /// Example: HeightRequest 50 with margins 8 top and 16 bottom gives an inset of 74; hidden
        /// returns 0 without touching the button.
        /// </summary>
        private double GetScrollViewInsetForBottomButton(bool isVisible)
        {
            if (!isVisible)
            {
                return 0;
            }

            Button bottomButton = _theBottomButton.Value;
            return bottomButton.HeightRequest + bottomButton.Margin.Top + bottomButton.Margin.Bottom;
        }
    }
}
