// Stand-in for Android.Widget, Android.Text and Android.Text.Method: text views keep their text,
// hint, filters and listeners, and tell their watchers when the text changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Text
{
    public interface IEditable : Java.Lang.ICharSequence { }

    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public interface IInputFilter : IJavaObject { }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        NumberFlagSigned = 0x1000,
        NumberFlagDecimal = 0x2000,
        TextFlagCapCharacters = 0x1000,
        TextFlagCapWords = 0x2000,
        TextFlagCapSentences = 0x4000,
        TextFlagAutoCorrect = 0x8000,
        TextFlagAutoComplete = 0x10000,
        TextFlagMultiLine = 0x20000,
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public Java.Lang.ICharSequence Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    internal sealed class Editable : Java.Lang.Object, IEditable
    {
        readonly string value;
        public Editable(string value) { this.value = value ?? string.Empty; }
        public char CharAt(int index) => value[index];
        public int Length() => value.Length;
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public override string ToString() => value;
    }
}

namespace Android.Text.Method
{
    public interface IKeyListener : IJavaObject
    {
        InputTypes InputType { get; }
    }

    /// <summary>A key listener that lets through only the characters it accepts.</summary>
    public abstract class NumberKeyListener : Java.Lang.Object, IKeyListener
    {
        protected abstract char[] GetAcceptedChars();
        public abstract InputTypes InputType { get; }

        public string Filter(string text) => new string(text.Where(c => GetAcceptedChars().Contains(c)).ToArray());
    }

    public class DigitsKeyListener : NumberKeyListener
    {
        readonly bool sign;
        readonly bool @decimal;

        DigitsKeyListener(bool sign, bool @decimal)
        {
            this.sign = sign;
            this.@decimal = @decimal;
        }

        public static DigitsKeyListener GetInstance(bool sign, bool @decimal) => new DigitsKeyListener(sign, @decimal);

        protected override char[] GetAcceptedChars() =>
            "0123456789".Concat(sign ? "-+" : "").Concat(@decimal ? "." : "").ToArray();

        public override InputTypes InputType =>
            InputTypes.ClassNumber | (sign ? InputTypes.NumberFlagSigned : 0) | (@decimal ? InputTypes.NumberFlagDecimal : 0);
    }
}

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class TextView : View
    {
        public interface IOnEditorActionListener : IJavaObject
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }

        string text = string.Empty;
        IInputFilter[] filters = Array.Empty<IInputFilter>();
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        IOnEditorActionListener editorActionListener;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>Setting the text applies the length filters and the key listener, then tells the watchers.</summary>
        public string Text
        {
            get => text;
            set
            {
                var newText = value ?? string.Empty;
                // Running the number key listener over the set text is this stub's own step;
                // Android's setText passes new text only through the filters array, so there a key
                // listener acts on typed keys alone.
                if (KeyListener is NumberKeyListener numbers)
                    newText = numbers.Filter(newText);
                foreach (var max in filters.OfType<InputFilterLengthFilter>())
                    newText = newText.Length > max.Max ? newText.Substring(0, max.Max) : newText;
                // Setting the same text returns here without telling any watcher or handler,
                // unlike Android, whose setText notifies its watchers even when the text is
                // unchanged.
                if (newText == text)
                    return;
                var old = text;
                foreach (var watcher in watchers.ToList())
                    watcher.BeforeTextChanged(new Editable(old), 0, old.Length, newText.Length);
                text = newText;
                SelectionStart = SelectionEnd = 0;
                foreach (var watcher in watchers.ToList())
                    watcher.OnTextChanged(new Editable(newText), 0, old.Length, newText.Length);
                TextChanged?.Invoke(this, new TextChangedEventArgs(new Editable(newText), 0, old.Length, newText.Length));
                foreach (var watcher in watchers.ToList())
                    watcher.AfterTextChanged(new Editable(text));
            }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(Text);
            set => Text = value?.ToString();
        }

        /// <summary>The cursor; new text puts it at the start, as an edit text's movement method does.</summary>
        public int SelectionStart { get; internal set; }
        public int SelectionEnd { get; internal set; }
        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public ImeAction ImeOptions { get; set; }
        public InputTypes InputType { get; set; }
        public IKeyListener KeyListener { get; set; }
        public Typeface Typeface { get; set; }
        public Color HintTextColor { get; private set; }
        public Color CurrentTextColor { get; private set; }
        public float TextSize { get; private set; }
        public int CompoundDrawablePadding { get; set; }
        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];
        public bool SelectAllOnFocus { get; private set; }

        /// <summary>
        /// The style argument is ignored here; Android derives a bold or italic typeface from it.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetHintTextColor(Color color) => HintTextColor = color;
        public void SetTextColor(Color color) => CurrentTextColor = color;
        /// <summary>
        /// The unit is ignored and the number is kept as given, so TextSize reads back the
        /// argument; Android converts it by the unit, and TextSize reports pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetRawInputType(InputTypes type) => InputType = type;
        public void SetSelectAllOnFocus(bool selectAllOnFocus) => SelectAllOnFocus = selectAllOnFocus;

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) =>
            CompoundDrawables = new[] { left, top, right, bottom };

        public IInputFilter[] GetFilters() => filters;
        public void SetFilters(IInputFilter[] value) => filters = value ?? Array.Empty<IInputFilter>();

        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void SetOnEditorActionListener(IOnEditorActionListener listener) => editorActionListener = listener;

        /// <summary>The keyboard's action key, as pressed by the user.</summary>
        public bool OnEditorAction(ImeAction action) => editorActionListener?.OnEditorAction(this, action, null) ?? false;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetSelection(int start, int stop)
        {
            SelectionStart = start;
            SelectionEnd = stop;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        public interface IOnCheckedChangeListener : IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }

        bool isChecked;
        IOnCheckedChangeListener checkedChangeListener;

        public CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                checkedChangeListener?.OnCheckedChanged(this, value);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => checkedChangeListener = listener;

        public void Toggle() => Checked = !Checked;
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public Drawable Drawable { get; set; }

        public void SetImageResource(int resId) => Drawable = resId == 0 ? null : new ResourceDrawable(resId);
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }

        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
    }

    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }

        public int MaxValue { get; set; }
        public int MinValue { get; set; }
        /// <summary>
        /// The value is stored as set, with no clamping to MinValue and MaxValue; Android's
        /// NumberPicker clamps it, or wraps it when WrapSelectorWheel is on.
        /// </summary>
        public int Value { get; set; }
        public bool WrapSelectorWheel { get; set; }
        public string[] DisplayedValues { get; private set; }

        public void SetDisplayedValues(string[] displayedValues) => DisplayedValues = displayedValues;
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }

        public string Query { get; set; }
    }

    public abstract class AbsListView : ViewGroup
    {
        protected AbsListView(Context context) : base(context) { }

        public int Selector { get; private set; }

        public void SetSelector(int resID) => Selector = resID;
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
    }
}
