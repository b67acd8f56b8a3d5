using System;
using System.Linq;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.Activity.Groups.Edit;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Profile;
using Unity;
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
    
        /// <summary>
        /// The discover page, built in code, reads platform values (the search bar's height, the
        /// rows' font) from the app resources by key, and shows its search bar and lists.
        /// </summary>
        [Fact]
        public void DiscoverView_BuildsItsContentFromTheAppResources()
        {
            HeadlessPlatform.Install();
            AppStartTests.StartApp();

            var view = new DiscoverView();

            Assert.IsType<SearchBarWithCancel>(((Grid)view.Content).Children[0]);
            // A search row shows its ranking through the page's converter.
            var row = (View)((Grid)view.Content).Children.OfType<CollectionView>().Single().ItemTemplate.CreateContent();
            row.BindingContext = new { RankedData = new Models.RankedData { RankedBy = Models.RankedBy.Trades, RankedValue = 12 } };
            Assert.Contains(Descendants(row).OfType<Label>(), l => l.Text == "12 Trades");
        }

        /// <summary>
        /// A fixed size typed into the copy details reaches the view model that the copy is sent from.
        /// </summary>
        [Fact]
        public void AutoCopyDetails_TypedFixedSizeReachesTheViewModel()
        {
            HeadlessPlatform.Install();
            AppStartTests.StartApp();
            var details = new AutoCopyDetailsViewModel { FixedSize = 0.01m };
            var view = new AutoCopyDetailsView { BindingContext = details };

            var input = Descendants(view).OfType<SteppedInput>().Single();
            Descendants(input).OfType<Entry>().Single().Text = "1.5";

            Assert.Equal(1.5m, details.FixedSize);
        }

        /// <summary>
        /// The private group switch, turned on, makes the group private (not discoverable).
        /// </summary>
        [Fact]
        public void CreateGroup_ThePrivateSwitchOnMakesThePrivateGroup()
        {
            HeadlessPlatform.Install();
            AppStartTests.StartApp();
            var model = UnityIOC.Container.Resolve<CreateGroupViewModel>();
            model.IsDiscoverable = true;
            var view = new CreateGroupView { BindingContext = model };

            var row = Descendants(view).OfType<Grid>().Single(g => g.Children.OfType<Label>().Any(l => l.Text == Resx.Resources.CreateGroupView_PrivateGroup));
            var toggle = row.Children.OfType<Switch>().Single();
            Assert.False(toggle.IsToggled);
            toggle.IsToggled = true;

            Assert.False(model.IsDiscoverable);
        }

        /// <summary>
        /// The market screen shows no price, not 0, until the first one arrives.
        /// </summary>
        [Fact]
        public void MarketView_ShowsNoPriceBeforeTheFirst()
        {
            HeadlessPlatform.Install();
            AppStartTests.StartApp();
            var view = new Views.Trade.MarketView { BindingContext = new { SellPrice = 0m, BuyPrice = 0m } };

            Assert.All(Descendants(view).OfType<Button>().Take(2), b => Assert.Equal("--", b.Text));
        }

        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
