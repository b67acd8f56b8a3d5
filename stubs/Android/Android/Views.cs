// Stand-in for Android.Views, Android.Views.InputMethods, Android.Graphics (+ .Drawables, .Shapes) and
// Android.Webkit: a view tree that holds its state (children, ids, visibility, padding, listeners, its laid-out
// size) and draws nothing; a bitmap drawn from a view is as blank as a new one, and compresses to a plain PNG.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// A view tree, input-method state, colours, bitmaps and drawables that only keep the values
    /// set on them; layout sizes come straight from the numbers passed in and nothing is painted.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Enter = 66,
        Del = 67,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        Fill = 119,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1 << 30,
        AtMost = 2 << 30,
    }

    public enum DescendantFocusability
    {
        BeforeDescendants = 0x20000,
        AfterDescendants = 0x40000,
        BlockDescendants = 0x60000,
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface IViewParent : IJavaObject { }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        public ContextThemeWrapper(Context context, int themeResId) { Theme = themeResId; }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Theme { get; }
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        IOnClickListener clickListener;
        IOnTouchListener touchListener;
        bool focused;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<KeyEventArgs> KeyPress;

        public Context Context { get; }
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
        /// <summary>
        /// Id defaults to 0 here and FindViewTraversal never matches 0, whereas Android's default
        /// is NO_ID, which is -1.
        /// </summary>
        public int Id { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public Drawable Background { get; set; }
        public IBinder WindowToken { get; } = new Binder();
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public float Rotation { get; set; }
        public bool VerticalScrollBarEnabled { get; set; } = true;
        public bool NestedScrollingEnabled { get; set; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool Enabled { get; set; } = true;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int MinimumHeight { get; set; }
        /// <summary>The size its last layout gave it.</summary>
        public int Width { get; private set; }
        public int Height { get; private set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public bool IsFocused => focused;

        public void SetBackground(Drawable background) => Background = background;
        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : new ResourceDrawable(resid);

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void ClearAnimation() { }

        /// <summary>
        /// Always succeeds and leaves other views focused, so several can be focused at once and
        /// FindFocus returns the first in tree order; Android refuses unfocusable views and moves
        /// focus away from the last one.
        /// </summary>
        public bool RequestFocus()
        {
            focused = true;
            return true;
        }

        public void ClearFocus() => focused = false;

        /// <summary>
        /// Takes each spec's size whatever its mode, so AtMost with 500 gives 500, with the height
        /// raised to MinimumHeight; it calls no OnMeasure and measures no children, unlike Android.
        /// </summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasuredWidth = widthMeasureSpec & ~(3 << 30);
            MeasuredHeight = Math.Max(MinimumHeight, heightMeasureSpec & ~(3 << 30));
        }

        public void Layout(int l, int t, int r, int b)
        {
            Width = r - l;
            Height = b - t;
            // Always passes changed as true, whereas Android passes whether the bounds changed.
            OnLayout(true, l, t, r, b);
        }

        /// <summary>Draws the view on the canvas: the stand-in's views have no pixels, so the canvas stays as it was.</summary>
        public void Draw(Canvas canvas) { }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;

        internal virtual View FindViewTraversal(int id) => Id == id && id != 0 ? this : null;

        internal virtual View FindFocus() => focused ? this : null;

        protected virtual void OnFinishInflate() { }
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }

        internal void FinishInflate() => OnFinishInflate();

        public void SetOnClickListener(IOnClickListener listener) => clickListener = listener;
        public void SetOnTouchListener(IOnTouchListener listener) => touchListener = listener;

        /// <summary>Runs the click listener and the Click event, as a tap does.</summary>
        public bool PerformClick()
        {
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return clickListener != null || Click != null;
        }

        public bool DispatchTouchEvent(MotionEvent e)
        {
            // The listener runs even when Enabled is false, whereas Android skips it for a
            // disabled view.
            if (touchListener != null && touchListener.OnTouch(this, e))
                return true;
            var args = new TouchEventArgs(false, e);
            Touch?.Invoke(this, args);
            return args.Handled;
        }

        public bool DispatchKeyEvent(KeyEvent e)
        {
            var args = new KeyEventArgs(false, e.KeyCode, e);
            KeyPress?.Invoke(this, args);
            return args.Handled;
        }
    }

    /// <summary>
    /// Touch and key events are not passed down to children here, unlike Android's ViewGroup.
    /// </summary>
    public class ViewGroup : View, IViewParent
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public DescendantFocusability DescendantFocusability { get; set; }
        public bool ClipToPadding { get; private set; } = true;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child) => AddView(child, children.Count);

        public virtual void AddView(View child, int index)
        {
            // An index past the end appends, and a child that already has a parent is added
            // anyway, whereas Android throws for both.
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;

        internal override View FindViewTraversal(int id)
        {
            var self = base.FindViewTraversal(id);
            if (self != null)
                return self;
            foreach (var child in children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override View FindFocus()
        {
            var self = base.FindFocus();
            if (self != null)
                return self;
            foreach (var child in children)
            {
                var found = child.FindFocus();
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>The window's root view; an activity's content view is its only child.</summary>
    public class Window : Java.Lang.Object
    {
        public View DecorView => Decor;

        internal DecorViewGroup Decor { get; } = new DecorViewGroup();

        internal class DecorViewGroup : ViewGroup
        {
            public DecorViewGroup() : base(Android.App.Application.Context) { }

            internal void SetContent(View view)
            {
                RemoveAllViews();
                AddView(view);
            }
        }
    }

    /// <summary>Inflates the app's layouts from the layout files that ship with the app (res/layout).</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root)
        {
            // Returns the inflated view even when root is given, whereas Android's Inflate with a
            // root adds the view and returns root.
            var view = AndroidStandIn.LayoutFiles.Inflate(context, resource);
            root?.AddView(view);
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        ImeNull = 0,
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsSoftInputShown { get; private set; }

        public void ShowSoftInput() => IsSoftInputShown = true;

        /// <summary>
        /// The window token and flags are ignored; it hides whatever was shown and reports whether
        /// it was.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            var wasShown = IsSoftInputShown;
            IsSoftInputShown = false;
            return wasShown;
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { Argb = argb; }
        public Color(int r, int g, int b, int a) { Argb = (a << 24) | (r << 16) | (g << 8) | b; }

        int Argb { get; }
        public byte A => (byte)(Argb >> 24);
        public byte R => (byte)(Argb >> 16);
        public byte G => (byte)(Argb >> 8);
        public byte B => (byte)Argb;

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color Transparent => new Color(0);

        public int ToArgb() => Argb;

        public static implicit operator int(Color color) => color.Argb;

        public override string ToString() => $"#{(uint)Argb:X8}";
    }

    public class Bitmap : Java.Lang.Object
    {
        public Bitmap(int resourceId) { ResourceId = resourceId; }
        Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int ResourceId { get; }
        public int Width { get; }
        public int Height { get; }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        /// <summary>A bitmap of that size with every pixel transparent, as Android makes it.</summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) =>
            width > 0 && height > 0 ? new Bitmap(width, height) : throw new ArgumentException("width and height must be > 0");

        /// <summary>Writes the pixels to the stream as a PNG (8-bit RGBA; nothing draws on the stand-in, so all transparent).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // The format and quality are ignored, so a PNG is written even when another format is
            // asked for, whereas Android writes JPEG or WEBP.
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, Width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), Height);
            header[8] = 8;
            header[9] = 6;
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                for (int y = 0; y < Height; y++)
                    zlib.Write(new byte[1 + 4 * Width]);
            stream.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A });
            WriteChunk(stream, "IHDR", header);
            WriteChunk(stream, "IDAT", pixels.ToArray());
            WriteChunk(stream, "IEND", Array.Empty<byte>());
            return true;
        }

        static void WriteChunk(Stream stream, string type, byte[] data)
        {
            var chunk = new byte[data.Length + 12];
            BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
            data.CopyTo(chunk, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < chunk.Length - 4; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(chunk.Length - 4), ~crc);
            stream.Write(chunk);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Keeps only the id, so the bitmap's Width and Height are 0, whereas Android decodes the
        /// image and gives its size.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap(id);
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string asset) { Asset = asset; }
        public string Asset { get; }

        /// <summary>
        /// The path is not checked, whereas Android throws when the asset is missing.
        /// </summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path);
    }

    public class Paint : Java.Lang.Object
    {
        public sealed class Style : Java.Lang.Object
        {
            Style() { }
            public static Style Fill { get; } = new Style();
            public static Style Stroke { get; } = new Style();
        }

        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public Style CurrentStyle { get; private set; } = Style.Fill;

        public void SetStyle(Style style) => CurrentStyle = style;
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            Mode() { }
            public static Mode SrcIn { get; } = new Mode();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Color? ColorFilter { get; private set; }

        /// <summary>
        /// The mode is ignored and only the colour is kept.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = color;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }

    /// <summary>A drawable from the app's resources, named by its id.</summary>
    public class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int resourceId) { ResourceId = resourceId; }
        public int ResourceId { get; }
    }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable(Shapes.Shape shape) { Shape = shape; }
        public Shapes.Shape Shape { get; }
        public Paint Paint { get; } = new Paint();
    }

    public class LayerDrawable : Drawable
    {
        readonly Drawable[] layers;
        readonly int[][] insets;

        public LayerDrawable(Drawable[] layers)
        {
            this.layers = layers;
            insets = new int[layers.Length][];
        }

        public int NumberOfLayers => layers.Length;

        public void SetLayerInset(int index, int l, int t, int r, int b) => insets[index] = new[] { l, t, r, b };
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object { }

    public class RectShape : Shape { }
}

namespace Android.Webkit
{
    public class WebView : Android.Widget.AbsoluteLayout
    {
        public WebView(Context context) : base(context) { }
    }
}
