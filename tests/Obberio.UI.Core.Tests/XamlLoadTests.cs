using System;
using System.Linq;
using Obberio.UI.Core.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    public class XamlLoadTests
    {
        /// <summary>
        /// Every XAML page and view in the build loads: its types, static strings and the app
        /// resources its StaticResource keys name all exist.
        /// </summary>
        [Fact]
        public void EveryXamlElementInTheBuildLoads()
        {
            HeadlessPlatform.Install();
            AppStartTests.StartApp();

            var xamlTypes = typeof(App).Assembly.GetTypes()
                .Where(t => t.GetCustomAttributes(typeof(XamlFilePathAttribute), false).Any())
                .Where(t => typeof(Element).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .ToList();

            var failures = xamlTypes
                .Select(t => { try { Activator.CreateInstance(t); return null; } catch (Exception e) { return $"{t.Name}: {e.InnerException?.Message ?? e.Message}"; } })
                .Where(f => f != null)
                .ToList();

            Assert.NotEmpty(xamlTypes);
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }
    }
}
