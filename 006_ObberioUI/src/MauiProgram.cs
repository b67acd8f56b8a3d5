using CommunityToolkit.Maui;
using Microsoft.Maui.Hosting;

namespace Obberio.UI;

public static class MauiProgram
{
    /// <summary>
    /// Builds the MAUI app for the iOS head; the app's services live in UnityIOC (ContainerService).
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit();
        return builder.Build();
    }
}
