using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Xunit;

namespace Obberio.UI.Tests;

public class ScreensTests
{
    /// <summary>
    /// Every XAML page, view and control of the MAUI app in the build loads on the iOS stand-in with the
    /// app's resources: its types, enum values, converters and resource keys all resolve.
    /// </summary>
    [Fact]
    public void EveryXamlElementLoadsWithTheAppResources()
    {
        CoreFoundation.DispatchQueue.MainQueue.BecomeMain();
        UIKit.UIFont.Install();
        var services = MauiProgram.CreateMauiApp().Services;
        Application.Current = (Application)services.GetRequiredService<Microsoft.Maui.IApplication>();

        var failures = typeof(App).Assembly.GetTypes()
            .Where(t => typeof(Element).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(App)
                && t.GetCustomAttribute<XamlFilePathAttribute>() != null && t.GetConstructor(Type.EmptyTypes) != null)
            .Select(t =>
            {
                try
                {
                    Activator.CreateInstance(t);
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    var inner = e.InnerException;
                    while (inner?.InnerException != null)
                        inner = inner.InnerException;
                    return $"{t.FullName}: {inner?.Message.Split('\n')[0]}";
                }
            })
            .Where(f => f != null)
            .ToList();

        Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
    }
}
