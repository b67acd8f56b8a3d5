/*
 * Gives a page the bottom-button layout: a control template from application resources supplies a
 * scroll view and a button, found by name among the page's internal children. Bindable properties
 * for visibility, caption, busy state, enabled state, colour and command carry values from
 * bindings. The visibility, caption and enabled callbacks push changes onto the template's scroll
 * view and button. Hiding the button drops the scroll view's bottom inset to zero, and showing it
 * reserves the button's height plus its vertical margins. There is no activity indicator here, and
 * the busy flag only decides whether caption changes reach the button.
 */
using System;
using Obberio.UI.Core.Controls;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    public class BaseBottomButtonView : BaseView
    {
        /// <summary>
        /// Lazy lookups run on first use and are cached for the page's lifetime; a name that is not
        /// found caches null.
        /// </summary>
        private Lazy<CustomScrollView> _theScrollView;
        private Lazy<Button> _theBottomButton;

        #region Bindable propteries

        /// <summary>
        /// Defaults to true, so the constructor sizes the inset for a visible button before
        /// bindings apply.
        /// </summary>
        public static readonly BindableProperty BottomButtonIsVisibleProperty =
                                   BindableProperty.Create(
                                       "BottomButtonIsVisible",
                                       typeof(bool),
                                       typeof(BaseBottomButtonView),
                                       true,
                                       BindingMode.TwoWay,
                                       null,
                                       OnIsVisibleChanged);

        /// <summary>
        /// Stores the caption even while busy; OnTextChanged copies it to the button only when not
        /// busy.
        /// </summary>
        public static readonly BindableProperty BottomButtonTextProperty =
            BindableProperty.Create(
                "BottomButtonText",
                typeof(string),
                typeof(BaseBottomButtonView),
                null,
                BindingMode.TwoWay,
                null,
                OnTextChanged);


        /// <summary>
        /// Has no change callback, so setting it leaves the button's current text as it is and only
        /// affects later caption changes through OnTextChanged.
        /// </summary>
        public static readonly BindableProperty BottomButtonIsBusyProperty =
            BindableProperty.Create(
                "BottomButtonIsBusy",
                typeof(bool),
                typeof(BaseBottomButtonView),
                false,
                BindingMode.TwoWay);

        public static readonly BindableProperty BottomButtonCommandProperty =
            BindableProperty.Create(
                "BottomButtonCommand",
                typeof(System.Windows.Input.ICommand),
                typeof(BaseBottomButtonView),
                null,
                BindingMode.TwoWay);

        /// <summary>
        /// Defaults to true; CanAction copies each new value onto the button's IsEnabled.
        /// </summary>
        public static readonly BindableProperty BottomButtonIsEnabledProperty = BindableProperty.Create(
                "BottomButtonIsEnabled",
                typeof(bool),
                typeof(BaseBottomButtonView),
                true,
                BindingMode.TwoWay,
                null,
                CanAction);

        /// <summary>
        /// Starts as Color.Default, the framework's unset colour value; it has no change callback
        /// in this class.
        /// </summary>
        public static readonly BindableProperty BottomButtonColorProperty = BindableProperty.Create(
                "BottomButtonColor",
                typeof(Color),
                typeof(BaseBottomButtonView),
                Color.Default,
                BindingMode.TwoWay);

        /// <summary>
        /// Reading the Lazy here runs the button lookup on first use, so this relies on the
        /// template holding a button named TheBottomButton.
        /// </summary>
        private static void CanAction(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BaseBottomButtonView view))
            {
                return;
            }

            bool canPerformAction = (bool)newValue;
            view._theBottomButton.Value.IsEnabled = canPerformAction;
        }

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

        public bool BottomButtonIsEnabled
        {
            get => (bool)GetValue(BottomButtonIsEnabledProperty);

            set
            {
                if (BottomButtonIsEnabled == value)
                {
                    return;
                }

                SetValue(BottomButtonIsEnabledProperty, value);
                OnPropertyChanged();
            }
        }

        public Color BottomButtonColor
        {
            get => (Color)GetValue(BottomButtonColorProperty);

            set
            {
                // Color compares by value, so assigning an equal colour skips the write and the
                // notification.
                if (BottomButtonColor == value)
                {
                    return;
                }

                SetValue(BottomButtonColorProperty, value);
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
        /// Gives derived pages access to the templated scroll view; resolving it runs the lookup if
        /// the constructor has not already done so.
        /// </summary>
        protected CustomScrollView TheScrollView => _theScrollView.Value;

        #endregion Protected members

        public BaseBottomButtonView()
        {
            // The template must be assigned before the lookups below, since they search the
            // children it produces.
            ControlTemplate = (ControlTemplate)Application.Current.Resources["BaseBottomButtonViewControlTemplate"];

            _theScrollView = new Lazy<CustomScrollView>(() => FindTemplateElementByName<CustomScrollView>(this, "TheScrollView"));

            _theBottomButton = new Lazy<Button>(() => FindTemplateElementByName<Button>(this, "TheBottomButton"));

            // Forces the scroll view lookup now and sizes the inset for the default-true
            // visibility.
            _theScrollView.Value.BottomInset = GetScrollViewInsetForBottomButton(BottomButtonIsVisible);
        }

        /// <summary>
        /// Takes a Page, so BaseView is a Page; searches IPageController.InternalChildren and
        /// returns the first name-scope match, or null if the page is not an IPageController or
        /// nothing matches.
        /// </summary>
        private static T FindTemplateElementByName<T>(Page page, string name) where T : Element
        {
            if (!(page is IPageController)) return default;

            foreach (Element child in ((IPageController)page).InternalChildren)
            {
                T foundTheElement = child.FindByName<T>(name);

                if (foundTheElement != null)
                {
                    return foundTheElement;
                }
            }

            return default;
        }

        private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BaseBottomButtonView view))
            {
                return;
            }

            // While busy the button's text is left alone; the new caption stays in the property.
            if (!view.BottomButtonIsBusy)
            {
                view._theBottomButton.Value.Text = view.BottomButtonText;
            }
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BaseBottomButtonView view))
            {
                return;
            }

            bool isVisible = (bool)newValue;

            view._theScrollView.Value.BottomInset = view.GetScrollViewInsetForBottomButton(isVisible);
        }

        /// <summary>
        /// Example: HeightRequest 44 with margins 10 top and 10 bottom gives an inset of 64; hidden
        /// returns 0 without resolving the button.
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
