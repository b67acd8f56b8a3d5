// Stand-in for Syncfusion's Xamarin.Forms chart (SfChart), which is not served: the chart, its axes,
// series, behaviours and annotations with the members the app's XAML and code set. It draws nothing;
// the values are held as bindable properties so the views load and their bindings run.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum DateTimeIntervalType { Auto, Milliseconds, Seconds, Minutes, Hours, Days, Months, Years }

    public enum ChartAutoScrollingMode { Start, End }

    public enum ZoomMode { X, Y, XY }

    public class ChartScrollEventArgs : EventArgs
    {
    }

    public class ChartAxisLabelEventArgs : EventArgs
    {
        public string LabelContent { get; set; }

        public double Position { get; set; }
    }

    /// <summary>
    /// This stub draws nothing and takes no touch input, so the user can't zoom or pan it and no
    /// axis labels are laid out. Scroll and LabelCreated fire only when code calls OnScroll or
    /// CreateLabel. Syncfusion's chart raises them itself while it pans and builds its labels.
    /// </summary>
    public class SfChart : View
    {
        public static readonly BindableProperty PrimaryAxisProperty =
            BindableProperty.Create(nameof(PrimaryAxis), typeof(ChartAxis), typeof(SfChart), propertyChanged: OnChildChanged);

        public static readonly BindableProperty SecondaryAxisProperty =
            BindableProperty.Create(nameof(SecondaryAxis), typeof(ChartAxis), typeof(SfChart), propertyChanged: OnChildChanged);

        public SfChart()
        {
            Series = new ChartSeriesCollection(this);
            ChartBehaviors = new ChartElementCollection<ChartBehavior>(this);
            ChartAnnotations = new ChartElementCollection<ChartAnnotation>(this);
        }

        public event EventHandler<ChartScrollEventArgs> Scroll;

        public ChartAxis PrimaryAxis
        {
            get => (ChartAxis)GetValue(PrimaryAxisProperty);
            set => SetValue(PrimaryAxisProperty, value);
        }

        public ChartAxis SecondaryAxis
        {
            get => (ChartAxis)GetValue(SecondaryAxisProperty);
            set => SetValue(SecondaryAxisProperty, value);
        }

        public ChartSeriesCollection Series { get; }

        public ChartElementCollection<ChartBehavior> ChartBehaviors { get; }

        public ChartElementCollection<ChartAnnotation> ChartAnnotations { get; }

        /// <summary>
        /// Raises Scroll, as the chart does when the user pans it.
        /// </summary>
        public void OnScroll() => Scroll?.Invoke(this, new ChartScrollEventArgs());

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var child in new BindableObject[] { PrimaryAxis, SecondaryAxis })
            {
                if (child != null)
                {
                    SetInheritedBindingContext(child, BindingContext);
                }
            }
        }

        internal void Adopt(BindableObject child)
        {
            if (child != null)
            {
                SetInheritedBindingContext(child, BindingContext);
            }
        }

        private static void OnChildChanged(BindableObject bindable, object oldValue, object newValue) => ((SfChart)bindable).Adopt((BindableObject)newValue);
    }

    /// <summary>
    /// The chart's series, behaviours or annotations; each added one shares the chart's binding context.
    /// </summary>
    public class ChartElementCollection<T> : ObservableCollection<T> where T : BindableObject
    {
        private readonly SfChart chart;

        public ChartElementCollection(SfChart chart)
        {
            this.chart = chart;
            chart.BindingContextChanged += (s, e) =>
            {
                foreach (var item in this)
                {
                    chart.Adopt(item);
                }
            };
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            chart.Adopt(item);
        }
    }

    public class ChartSeriesCollection : ChartElementCollection<ChartSeries>
    {
        public ChartSeriesCollection(SfChart chart) : base(chart)
        {
        }
    }

    public abstract class ChartAxis : BindableObject
    {
        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create(nameof(LabelStyle), typeof(ChartAxisLabelStyle), typeof(ChartAxis));

        public static readonly BindableProperty OpposedPositionProperty =
            BindableProperty.Create(nameof(OpposedPosition), typeof(bool), typeof(ChartAxis), false);

        public static readonly BindableProperty AutoScrollingDeltaProperty =
            BindableProperty.Create(nameof(AutoScrollingDelta), typeof(double), typeof(ChartAxis), double.NaN);

        public static readonly BindableProperty AutoScrollingModeProperty =
            BindableProperty.Create(nameof(AutoScrollingMode), typeof(ChartAutoScrollingMode), typeof(ChartAxis), ChartAutoScrollingMode.End);

        public static readonly BindableProperty ZoomFactorProperty =
            BindableProperty.Create(nameof(ZoomFactor), typeof(double), typeof(ChartAxis), 1d);

        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(ChartAxis), true);

        public event EventHandler<ChartAxisLabelEventArgs> LabelCreated;

        public ChartAxisLabelStyle LabelStyle
        {
            get => (ChartAxisLabelStyle)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        public bool OpposedPosition
        {
            get => (bool)GetValue(OpposedPositionProperty);
            set => SetValue(OpposedPositionProperty, value);
        }

        /// <summary>
        /// Stored only: no axis here narrows its visible range to the last AutoScrollingDelta
        /// units, as Syncfusion's axis does.
        /// </summary>
        public double AutoScrollingDelta
        {
            get => (double)GetValue(AutoScrollingDeltaProperty);
            set => SetValue(AutoScrollingDeltaProperty, value);
        }

        public ChartAutoScrollingMode AutoScrollingMode
        {
            get => (ChartAutoScrollingMode)GetValue(AutoScrollingModeProperty);
            set => SetValue(AutoScrollingModeProperty, value);
        }

        /// <summary>
        /// Stored only: setting it rescales nothing, whereas in Syncfusion's chart it sets the
        /// share of the axis range that is shown.
        /// </summary>
        public double ZoomFactor
        {
            get => (double)GetValue(ZoomFactorProperty);
            set => SetValue(ZoomFactorProperty, value);
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        /// Raises LabelCreated for a label's text and gives back the text the handlers leave, as the
        /// chart does for each axis label.
        /// </summary>
        public string CreateLabel(string content, double position)
        {
            var args = new ChartAxisLabelEventArgs { LabelContent = content, Position = position };
            LabelCreated?.Invoke(this, args);
            return args.LabelContent;
        }
    }

    public class NumericalAxis : ChartAxis
    {
    }

    public class DateTimeAxis : ChartAxis
    {
        public static readonly BindableProperty IntervalTypeProperty =
            BindableProperty.Create(nameof(IntervalType), typeof(DateTimeIntervalType), typeof(DateTimeAxis), DateTimeIntervalType.Auto);

        public static readonly BindableProperty IntervalProperty =
            BindableProperty.Create(nameof(Interval), typeof(double), typeof(DateTimeAxis), double.NaN);

        public DateTimeIntervalType IntervalType
        {
            get => (DateTimeIntervalType)GetValue(IntervalTypeProperty);
            set => SetValue(IntervalTypeProperty, value);
        }

        public double Interval
        {
            get => (double)GetValue(IntervalProperty);
            set => SetValue(IntervalProperty, value);
        }
    }

    public class DateTimeCategoryAxis : DateTimeAxis
    {
    }

    public class ChartLabelStyle : BindableObject
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ChartLabelStyle), Color.Default);

        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(ChartLabelStyle), Color.Default);

        public static readonly BindableProperty LabelFormatProperty =
            BindableProperty.Create(nameof(LabelFormat), typeof(string), typeof(ChartLabelStyle));

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public string LabelFormat
        {
            get => (string)GetValue(LabelFormatProperty);
            set => SetValue(LabelFormatProperty, value);
        }
    }

    public class ChartAxisLabelStyle : ChartLabelStyle
    {
    }

    public class ChartAnnotationLabelStyle : ChartLabelStyle
    {
        public TextAlignment HorizontalTextAlignment { get; set; }

        public TextAlignment VerticalTextAlignment { get; set; }
    }

    public abstract class ChartBehavior : BindableObject
    {
    }

    public class ChartZoomPanBehavior : ChartBehavior
    {
        public bool EnableZooming { get; set; } = true;

        public bool EnablePanning { get; set; } = true;

        public bool EnableDirectionalZooming { get; set; }

        public ZoomMode ZoomMode { get; set; } = ZoomMode.XY;
    }

    public abstract class ChartAnnotation : BindableObject
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(ChartAnnotation), true);

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }
    }

    public class HorizontalLineAnnotation : ChartAnnotation
    {
        public static readonly BindableProperty Y1Property =
            BindableProperty.Create(nameof(Y1), typeof(object), typeof(HorizontalLineAnnotation));

        public object Y1
        {
            get => GetValue(Y1Property);
            set => SetValue(Y1Property, value);
        }

        public string Text { get; set; }

        public bool ShowAxisLabel { get; set; }

        public Color StrokeColor { get; set; }

        public double StrokeWidth { get; set; }

        public ChartLabelStyle AxisLabelStyle { get; set; }

        public ChartAnnotationLabelStyle LabelStyle { get; set; }
    }

    public abstract class ChartSeries : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries));

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(ChartSeries), Color.Default);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public string XBindingPath { get; set; }

        public double StrokeWidth { get; set; }
    }

    public abstract class XyDataSeries : ChartSeries
    {
        public string YBindingPath { get; set; }
    }

    public class LineSeries : XyDataSeries
    {
    }

    public class ColumnSeries : XyDataSeries
    {
    }

    public class CandleSeries : ChartSeries
    {
        public string Open { get; set; }

        public string High { get; set; }

        public string Low { get; set; }

        public string Close { get; set; }

        public Color BullFillColor { get; set; }

        public Color BearFillColor { get; set; }

        public bool EnableSolidCandles { get; set; }

        public double Spacing { get; set; }
    }
}
