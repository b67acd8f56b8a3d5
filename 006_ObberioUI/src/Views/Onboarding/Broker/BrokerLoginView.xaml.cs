/*
 * Code-behind for the broker login view: on a servers combo box selection change, text color goes
 * to PrimaryTextColor at 0.87 alpha, then to PrimaryTextColor itself.
 */
using Syncfusion.Maui.Inputs;

namespace Obberio.UI.Views.Onboarding.Broker;

public partial class BrokerLoginView : BaseView2
{
    public BrokerLoginView()
    {
        InitializeComponent();
    }

    private void Servers_SelectionChanged(object sender, global::Syncfusion.Maui.Inputs.SelectionChangedEventArgs e)
    {
        if (sender is not SfComboBox comboBox)
        {
            return;
        }

        try
        {
            // A missing key or non-Color value throws here, and the empty catch leaves the color
            // unchanged.
            var originalTextColor = (Color)Application.Current.Resources["PrimaryTextColor"];
            comboBox.TextColor = Color.FromRgba(originalTextColor.Red, originalTextColor.Green, originalTextColor.Blue, 0.87);
            comboBox.TextColor = originalTextColor;
        }
        catch
        {
        }
    }
}
