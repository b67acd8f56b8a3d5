// Stand-in for UIKit's preferred font sizes behind MAUI's named font sizes (FontSize="Small" and so on),
// registered as MAUI's iOS build registers its own.
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace UIKit
{
    public class UIFont : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 12,
            NamedSize.Small => 14,
            NamedSize.Large => 22,
            NamedSize.Title => 28,
            NamedSize.Subtitle => 22,
            NamedSize.Caption => 12,
            _ => 17,
        };

        public static void Install() => DependencyService.RegisterSingleton<IFontNamedSizeService>(new UIFont());
    }
}
