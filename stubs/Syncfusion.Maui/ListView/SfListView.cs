// Stand-in for Syncfusion.Maui.ListView's SfListView: a CollectionView with the extra members 006 sets;
// LoadMoreCommand runs when the last item is reached and LoadMoreOption is AutoOnScroll.
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.ListView
{
    public enum AutoFitMode { None, Height, DynamicHeight }
    public enum LoadMoreOption { None, Manual, Auto, AutoOnScroll }

    public class SfListView : CollectionView
    {
        public static readonly BindableProperty AutoFitModeProperty = BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None);
        public static readonly BindableProperty ItemSizeProperty = BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 48d);
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView), null);
        public static readonly BindableProperty LoadMoreOptionProperty = BindableProperty.Create(nameof(LoadMoreOption), typeof(LoadMoreOption), typeof(SfListView), LoadMoreOption.None);
        public static readonly BindableProperty SelectionBackgroundProperty = BindableProperty.Create(nameof(SelectionBackground), typeof(Brush), typeof(SfListView), null);

        public SfListView()
        {
            RemainingItemsThresholdReached += (_, _) =>
            {
                // Only AutoOnScroll runs the command here, and only once RemainingItemsThreshold
                // is set, since CollectionView's default of -1 never raises the event.
                // Syncfusion's list also loads on Auto and shows a Load More button for Manual.
                if (LoadMoreOption == LoadMoreOption.AutoOnScroll && LoadMoreCommand?.CanExecute(null) == true)
                    LoadMoreCommand.Execute(null);
            };
        }

        public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
        public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }
        public Brush SelectionBackground { get => (Brush)GetValue(SelectionBackgroundProperty); set => SetValue(SelectionBackgroundProperty, value); }
    }
}
