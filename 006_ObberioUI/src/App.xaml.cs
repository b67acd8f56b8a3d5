using Microsoft.Maui.Controls;

namespace Obberio.UI;

/// <summary>
/// The MAUI application: holds the app-wide colours, converters and styles (App.xaml). Its window and
/// root page are in App.RootPage.cs.
/// </summary>
public partial class App : Application
{
    public App()
    {
        InitializeComponent();
    }
}
