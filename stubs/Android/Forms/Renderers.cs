// Stand-in for the renderer and effect base classes and helpers of Xamarin.Forms.Platform.Android that
// the Android head derives from or calls. A renderer, once given an element, reports element changes to
// OnElementChanged/OnElementPropertyChanged and lays its view out where Forms lays the element; the screen
// (AndroidStandIn.Display) creates the exported renderer of each layout the page on screen shows.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidStandIn;
using AndroidX.AppCompat.Widget;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView> { }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            element != null && renderers.TryGetValue(element, out var renderer) ? renderer : null;

        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            renderers.Remove(element);
            if (renderer != null)
                renderers.Add(element, renderer);
        }

        /// <summary>The renderer exported for the element's type (or its nearest base), given the element.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // An element type with no exported renderer throws here, whereas Xamarin.Forms falls
            // back to a default renderer.
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context)
                ?? throw new InvalidOperationException("No renderer is exported for " + element.GetType());
            renderer.SetElement(element);
            return renderer;
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            self.IsDefault ? global::Android.Graphics.Color.Transparent
                : new global::Android.Graphics.Color((int)(255 * self.R), (int)(255 * self.G), (int)(255 * self.B), (int)(255 * self.A));
    }

    public static class ContextExtensions
    {
        static double Density => Device.Info?.ScalingFactor ?? 1;

        public static float ToPixels(this Context self, double dp) => (float)Math.Round(dp * Density);

        public static double FromPixels(this Context self, double pixels) => pixels / Density;

        public static void HideKeyboard(this Context self, AView view) =>
            (self.GetSystemService(Context.InputMethodService) as InputMethodManager)?.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
    }

    public static class ViewExtensions
    {
        public static void RemoveFromParent(this AView view) => (view.Parent as ViewGroup)?.RemoveView(view);
    }

    public static class FontExtensions
    {
        /// <summary>
        /// The cache is keyed by family and attributes, but ToTypeface loads every family as an
        /// asset file and never applies the attributes; Xamarin.Forms also resolves system font
        /// families and applies bold and italic.
        /// </summary>
        static readonly ConcurrentDictionary<Tuple<string, FontAttributes>, Typeface> Typefaces = new ConcurrentDictionary<Tuple<string, FontAttributes>, Typeface>();

        /// <summary>The font family's typeface, loaded once into the cache ("file.ttf#Name" loads the asset file).</summary>
        public static Typeface ToTypeface(this Font self) =>
            Typefaces.GetOrAdd(Tuple.Create(self.FontFamily, self.FontAttributes),
                key => Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets, key.Item1.Split('#')[0]));
    }

    /// <summary>Drawables by name from the app's generated Resource.Drawable class.</summary>
    public static class ResourceManager
    {
        public static int GetDrawableByName(string name) =>
            name == null ? 0 : AndroidDevice.LookupResource(AndroidDevice.ResourceClass, "drawable", Path.GetFileNameWithoutExtension(name).Replace('-', '_'));

        public static int GetDrawableId(Context context, string name) => GetDrawableByName(name);
    }

    public static class PlatformConfigurationExtensions
    {
        public static IPlatformElementConfiguration<PlatformConfiguration.Android, T> OnThisPlatform<T>(this T element)
            where T : Element, IElementConfiguration<T> => element.On<PlatformConfiguration.Android>();
    }

    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context) { }
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }

        public TElement Element { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        public AView View => this;
        public ViewGroup ViewGroup => this;
        protected bool AutoPackage { get; set; } = true;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
                old.SizeChanged -= UpdateLayout;
            }
            Element = (TElement)element;
            if (Element != null)
            {
                Element.PropertyChanged += OnElementPropertyChanged;
                Element.SizeChanged += UpdateLayout;
                UpdateLayout(Element, EventArgs.Empty);
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        /// <summary>The view takes the bounds Forms lays the element out in, in pixels, as the platform's tracker does.</summary>
        void UpdateLayout(object sender, EventArgs e)
        {
            var bounds = Element.Bounds;
            Layout((int)Context.ToPixels(bounds.X), (int)Context.ToPixels(bounds.Y), (int)Context.ToPixels(bounds.Right), (int)Context.ToPixels(bounds.Bottom));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) => ElementChanged?.Invoke(this, e);

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        /// <summary>
        /// The empty body gives the native control no bounds, and ViewRenderer adds no override
        /// here; Xamarin.Forms' ViewRenderer lays the control out to fill the renderer.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                Element.SizeChanged -= UpdateLayout;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => null;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            if (control != null)
                AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            if (e.NewElement != null && Control == null)
            {
                var control = CreateNativeControl();
                if (control != null)
                    SetNativeControl(control);
            }
            base.OnElementChanged(e);
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context) { }

        protected override EditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context) : base(context) { }

        protected override EditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class EditorRenderer : ViewRenderer<Editor, FormsEditText>
    {
        public EditorRenderer(Context context) : base(context) { }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>, TextView.IOnEditorActionListener
    {
        public EntryRenderer(Context context) : base(context) { }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        protected virtual NumberKeyListener GetDigitsKeyListener(InputTypes inputTypes) =>
            DigitsKeyListener.GetInstance(inputTypes.HasFlag(InputTypes.NumberFlagSigned), inputTypes.HasFlag(InputTypes.NumberFlagDecimal));

        /// <summary>The keyboard's action key completes the entry.</summary>
        bool TextView.IOnEditorActionListener.OnEditorAction(TextView v, ImeAction actionId, KeyEvent e)
        {
            ((IEntryController)Element)?.SendCompleted();
            // Every action id sends Completed here; Xamarin.Forms sends it only for the done
            // action or an Enter key, and then also clears focus and hides the keyboard.
            return true;
        }
    }

    public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
    {
        public ListViewRenderer(Context context) : base(context) { }

        protected override global::Android.Widget.ListView CreateNativeControl() => new global::Android.Widget.ListView(Context);
    }

    public class SearchBarRenderer : ViewRenderer<SearchBar, SearchView>
    {
        public SearchBarRenderer(Context context) : base(context) { }

        protected override SearchView CreateNativeControl() => new SearchView(Context);
    }

    public class ScrollViewRenderer : AndroidX.Core.Widget.NestedScrollView, IVisualElementRenderer
    {
        public ScrollViewRenderer(Context context) : base(context) { }

        public VisualElement Element { get; private set; }
        public AView View => this;

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new VisualElementChangedEventArgs(old, element));
        }

        protected virtual void OnElementChanged(VisualElementChangedEventArgs e) => ElementChanged?.Invoke(this, e);
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
    {
        public TabbedPageRenderer(Context context) : base(context) { }
    }

    public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
    {
        public NavigationPageRenderer(Context context) : base(context) { }
    }

    public class SwitchRenderer : ViewRenderer<Switch, SwitchCompat>
    {
        public SwitchRenderer(Context context) : base(context) { }

        protected override SwitchCompat CreateNativeControl() => new SwitchCompat(Context);
    }
}
