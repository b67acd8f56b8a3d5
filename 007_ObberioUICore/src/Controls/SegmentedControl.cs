/*
 * Holds a segmented control's state as bindable properties: segment titles, a selected title that
 * binds two-way, a text colour and a command. The class stores these values and forwards change
 * events, but draws nothing itself. Assigning Segments raises SegmentsChanged with Reset, then
 * moves the collection-changed handler from the old list to the new one when they support it.
 * Later edits to the list are therefore passed on to SegmentsChanged with their original
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class SegmentedControl : View
    {
        public event NotifyCollectionChangedEventHandler SegmentsChanged;

        public static readonly BindableProperty SelectedSegmentProperty =
            BindableProperty.Create(
                propertyName: nameof(SelectedSegment),
                returnType: typeof(string),
                declaringType: typeof(SegmentedControl),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Registered under a literal name that matches the TextColor property. Coercion turns
        /// Color.Default into black, so a default colour still shows as black.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(
                propertyName: "TextColor",
                returnType: typeof(Color),
                declaringType: typeof(SegmentedControl),
                defaultValue: Color.Black,
                coerceValue: CoerceTextColor);

        public static readonly BindableProperty SegmentsProperty =
            BindableProperty.Create(
                propertyName: nameof(Segments),
                returnType: typeof(IEnumerable<string>),
                declaringType: typeof(SegmentedControl),
                defaultValue: default(IEnumerable<string>),
                propertyChanged: OnSegmentsPropertyChanged);

        public static readonly BindableProperty SegmentChangedCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(SegmentChangedCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(SegmentedControl),
                defaultValue: default(ICommand));

        public Color TextColor
        {
            get
            {
                return (Color)GetValue(TextColorProperty);
            }
            set
            {
                if (TextColor == value)
                    return;

                SetValue(TextColorProperty, value);
                OnPropertyChanged();
            }
        }

        public IEnumerable<string> Segments
        {
            get
            {
                return (IEnumerable<string>)GetValue(SegmentsProperty);
            }
            set
            {
                if (object.Equals(Segments, value))
                    return;

                SetValue(SegmentsProperty, value);
                OnPropertyChanged();
            }
        }

        public string SelectedSegment
        {
            get
            {
                return (string)GetValue(SelectedSegmentProperty);
            }
            set
            {
                // Titles are compared ordinally, so a selection that differs only in letter case
                // is stored as a real change.
                if (string.Equals(SelectedSegment, value, StringComparison.Ordinal))
                    return;

                SetValue(SelectedSegmentProperty, value);
                OnPropertyChanged();
            }
        }

        public ICommand SegmentChangedCommand
        {
            get
            {
                return (ICommand)GetValue(SegmentChangedCommandProperty);
            }
            set
            {
                if (object.Equals(SegmentChangedCommand, value))
                    return;

                SetValue(SegmentChangedCommandProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Runs on every assignment. Color.Default becomes Color.Black, and any other colour passes
        /// through unchanged.
        /// </summary>
        static object CoerceTextColor(BindableObject bindable, object value)
        {
            var textColor = (Color)value;

            if (textColor == Color.Default)
                textColor = Color.Black;

            return textColor;
        }

        static void OnSegmentsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var sender = (SegmentedControl)bindable;

            // By the time this runs, Segments already returns the new value, so Reset handlers
            // that re-read the property see the new list.
            sender.OnSegmentsChanged(sender, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            if (oldValue != null)
            {
                if (oldValue is INotifyCollectionChanged collectionChanged)
                {
                    // Unhooking the old list stops its later edits from raising SegmentsChanged on
                    // this control after the list has been replaced.
                    collectionChanged.CollectionChanged -= sender.OnSegmentsChanged;
                }
            }

            if (newValue != null)
            {
                if (newValue is INotifyCollectionChanged collectionChanged)
                {
                    collectionChanged.CollectionChanged += sender.OnSegmentsChanged;
                }
            }
        }

        /// <summary>
        /// Copying the event to a local means the delegate that was null-checked is the same one
        /// that gets invoked. The incoming sender is replaced by this control.
        /// </summary>
        void OnSegmentsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var handler = SegmentsChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
