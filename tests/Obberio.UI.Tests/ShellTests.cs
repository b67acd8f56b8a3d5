/*
 * Runs the app in-process on its own thread, with its console input fed from the test's Keyboard
 * and its printed screen captured, against a local API server started for each test. Each test
 * sets up users, strategies, copiers and groups over HTTP, clears any stored user, launches the
 * app and signs in through the text screen. It then types commands such as tap, type, pick and
 * tab, and waits on the printed screen or on the page read on the main queue. Page and tab reads
 * go through OnMain so they run where the app's UI runs. Every test quits the app and clears the
 * stored settings in a finally block, so the next test starts as a fresh install.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Obberio.Infrastructure;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Core.Views.Trade.List;
using Obberio.UI.Views.Account;
using ObberioApi;
using Unity;
using Xunit;
using static Obberio.UI.Tests.StartTests;
using Keyboard = Obberio.UI.Tests.StartTests.Keyboard;

namespace Obberio.UI.Tests;

/// <summary>The shell after sign-in on the iOS stand-in, driven through its text screen as the README says.</summary>
public class ShellTests
{
    /// <summary>
    /// The process's own console streams, saved before any launch swaps them, so SignOut can put
    /// them back.
    /// </summary>
    private static readonly (TextReader In, TextWriter Out) console = (Console.In, Console.Out);

    /// <summary>The page on screen, read on the main queue as the screen reads it (reading it makes the shell's page).</summary>
    private static Page CurrentPage => OnMain(() => Microsoft.Maui.Screen.CurrentPage);

    /// <summary>
    /// Queues the read on the main queue and blocks up to five seconds for its result; on a
    /// time-out it returns default, null for pages, so a slow main queue reads like an absent value
    /// and Until keeps polling.
    /// </summary>
    private static T OnMain<T>(Func<T> read)
    {
        var result = new TaskCompletionSource<T>();
        CoreFoundation.DispatchQueue.MainQueue.DispatchAsync(() => result.SetResult(read()));
        return result.Task.Wait(TimeSpan.FromSeconds(5)) ? result.Task.Result : default;
    }

    /// <summary>
    /// A strategy on the MT5 broker stand-in: its shell shows the activity, trade and positions tabs, the discover feed
    /// once the tab has appeared, the broker's open trades with their close screen; relaunched, the app opens the
    /// shell again.
    /// </summary>
    [Fact]
    public async Task ALinkedStrategysShellShowsItsTabsAndContentAndARelaunchShowsItAgain()
    {
        // Each test has its own server, stopped when the test ends; starting it points the app's
        // settings at its address.
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        const string mobile = "+447700900458";
        // Register also signs in over HTTP, giving the bearer token the setup calls below send.
        var (token, profileId) = await Register(http, server, mobile, "Stan", "Strat");
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        (await http.PostAsJsonAsync($"api/profiles/{profileId}/strategies", new { Name = "Stan's", RiskProfile = 2, Connection = new { ServerCode = "OBBERIO-MT5", Username = "60001", Password = "demo123", CurrencyCode = "USD" } })).EnsureSuccessStatusCode();
        (await http.PostAsJsonAsync("api/groups", new { Name = "Gold traders", IsPublicGroup = true })).EnsureSuccessStatusCode();

        // Clears any user an earlier test left stored, so the launch shows the sign-in page.
        SignOut();
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            // Five tabs is the linked user's shell; an unlinked user gets two.
            await Until(screen, () => Tabs().Count == 5);
            // The discover feed shows the group created above once that tab has loaded.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Label>().Any(l => l.Text == "Gold traders") == true));

            // Tabs are chosen by their section's title; the one at index 3 lists the broker's open
            // trades through its view model.
            input.Type($"tab {Tabs()[3].Title}");
            await Until(screen, () => OnMain(() => (Microsoft.Maui.Screen.CurrentPage?.BindingContext as Core.Views.Positions.OpenViewModel)?.Positions.Count > 0));
            // Taps the close button by its text, which opens the close screen.
            input.Type("tap TradeActionButton_CloseText");
            await Until(screen, () => CurrentPage is Views.Trade.TradeCloseView);

            // Quit ends the app's entry point, so the thread joins; the second launch keeps the
            // stored session and opens the shell without a sign-in.
            input.Type("quit");
            Assert.True(phone.Join(TimeSpan.FromSeconds(10)));
            (input, screen, phone) = Launch();
            await Until(screen, () => Tabs().Count == 5);
        }
        finally
        {
            // Stops the app even when a step above failed, then restores the console and clears
            // the stored settings for the next test.
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>
    /// A user with no risk profile: the discover tab asks for the assessment and its button opens it; the account
    /// tab's log out asks first, and the answer returns the app to the sign-in.
    /// </summary>
    [Fact]
    public async Task TheRiskAssessmentOpensFromDiscoverAndLogOutAsksBeforeReturningToSignIn()
    {
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        const string mobile = "+447700900459";
        // Registered with no risk profile, so discover asks for the assessment.
        await Register(http, server, mobile, "Nora", "New");

        SignOut();
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            // Waits for the visible assessment button before tapping it, since a tap acts on what
            // the screen has printed.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Button>().Any(b => b.Text == "DiscoverView_RiskProfilingCompleteAssessment" && b.IsVisible) == true));
            input.Type("tap DiscoverView_RiskProfilingCompleteAssessment");
            await Until(screen, () => CurrentPage is RiskProfilingView);
            // back leaves the assessment and returns to the shell.
            input.Type("back");

            input.Type($"tab {Tabs()[1].Title}");
            // The first tap opens the confirmation dialog, printed after three asterisks with its
            // title; the second tap on the same text answers it.
            input.Type("tap AccountProfileView_LogoutButton");
            await Until(screen, () => screen.ToString().Contains("*** AccountProfileView_LogoutDialog_Title"));
            input.Type("tap AccountProfileView_LogoutButton");
            // The sign-in page is back when its username entry shows.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Entry>().Any(e => e.Placeholder == "username") == true));
            // Logging out also cleared the stored profile id.
            Assert.Null(UnityIOC.Container.Resolve<IUserSettings>().GetProfileId());
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>
    /// A copier opens a trader's profile from a discover row (its stats from the backend, the trader's fee in its
    /// header), copies the trader from the header's copy button and changes the copy from its edit button; settings
    /// opens the account information; the activity tab lists the copied strategy's trade by its market, id and strategy.
    /// </summary>
    [Fact]
    public async Task DiscoverOpensAProfileWithItsFeeWhoseCopyButtonsCreateAndUpdateTheCopy()
    {
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        // The trader: a mentor with a fee of 0.2, an assigned execution account, a public group
        // with one trade message of realised PnL 42.5, and a strategy.
        var (traderToken, traderProfile) = await Register(http, server, "+447700900263", "Tom", "Trader");
        var auth = new AuthenticationHeaderValue("Bearer", traderToken);
        var traderId = await http.GetFromJsonAsync<string>("api/account/id?username=%2B447700900263");
        await Send(http, HttpMethod.Put, $"api/profiles/{traderProfile}", auth, new { IsMentor = true });
        await Send(http, HttpMethod.Patch, $"api/users/{traderId}/profile", auth, new { FeeType = 0, Fee = 0.2 });
        await Send(http, HttpMethod.Post, $"api/users/{traderId}/executionaccounts/assign", auth, new { });
        var group = await (await Send(http, HttpMethod.Post, "api/groups", auth, new { Name = "Tom's", IsPublicGroup = true })).Content.ReadFromJsonAsync<JsonObject>();
        await Send(http, HttpMethod.Post, $"api/groups/{group!["GroupId"]}/messages/trade", auth, new { TradeId = "1", MarketId = "EURUSD", MarketName = "EURUSD", RealisedPnL = 42.5 });
        var strategy = await (await Send(http, HttpMethod.Post, $"api/profiles/{traderProfile}/strategies", auth, new { Name = "Tom's", Connection = new { ServerCode = "OBBERIO-MT5", Username = "60001", Password = "demo123", CurrencyCode = "USD" } })).Content.ReadFromJsonAsync<JsonObject>();
        const string mobile = "+447700900264";
        // The copier: risk form sent, risk profile set, a copier account, and copy settings that
        // tie that copier to the trader's strategy.
        var (token, profileId) = await Register(http, server, mobile, "Cora", "Copier");
        auth = new AuthenticationHeaderValue("Bearer", token);
        await Send(http, HttpMethod.Post, $"api/profiles/{profileId}/forms/riskprofile", auth, new { });
        await Send(http, HttpMethod.Put, $"api/profiles/{profileId}", auth, new { RiskProfile = 2 });
        var copier = await (await Send(http, HttpMethod.Post, $"api/profiles/{profileId}/copiers", auth, new { Name = "Cora's", Connection = new { ServerCode = "OBBERIO-MT5", Username = "60002", Password = "demo456", CurrencyCode = "USD" } })).Content.ReadFromJsonAsync<JsonObject>();
        await Send(http, HttpMethod.Post, $"api/copiers/{copier!["Id"]}/strategies/{strategy!["Id"]}/copy-settings", auth, new { });

        SignOut();
        // The discover feed is cached for a minute: an earlier test's would lack this trader.
        if (UnityIOC.Container != null) System.Reactive.Linq.Observable.Wait(UnityIOC.Container.Resolve<Akavache.IObjectBlobCache>().InvalidateAll());
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            // The discover row shows the trader's full name, and tapping that text opens the
            // profile.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Label>().Any(l => l.Text == "Tom Trader" && l.IsVisible) == true));
            input.Type("tap Tom Trader");
            // The profile is ready once its stats show the PnL of 42.5 with two decimals in a
            // span.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage is Views.Profile.ProfileView page && page.GetVisualTreeDescendants().OfType<Label>().Any(l => l.FormattedText?.Spans.Any(s => s.Text == "42.50") == true)));
            // The header's fee span is 0.2 formatted with P0 in the current culture after a
            // leading space, as the header prints it.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Label>().Any(l => l.IsVisible && l.FormattedText?.Spans.Any(s => s.Text == string.Format(" {0:P0}", 0.2m)) == true) == true));
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Button>().Any(b => b.Text == "Copy_Text" && b.IsVisible) == true));
            // Copy opens the create screen; OK asks for confirmation, Yes sends the copy, and the
            // success alert's OK returns to discover.
            input.Type("tap Copy_Text");
            await Until(screen, () => CurrentPage is Views.Profile.CreateAutoCopyView);
            input.Type("tap CreateAutoCopyView_OkCommand");
            input.Type("tap Yes");
            await Until(screen, () => screen.ToString().Contains("*** Success"));
            input.Type("tap OK");
            await Until(screen, () => CurrentPage is Views.Discover.DiscoverView);

            input.Type("tap Tom Trader");
            // Opened again after the copy exists, the profile shows the edit button.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Button>().Any(b => b.Text == "EditCopy_Text" && b.IsVisible) == true));
            input.Type("tap EditCopy_Text");
            await Until(screen, () => CurrentPage is Views.Profile.UpdateAutoCopyView);
            // Switches the trade size type to fixed before updating.
            input.Type("pick Trade Size Fixed");
            input.Type("tap AutoCopyDetails_UpdateLabel");
            input.Type("tap Yes");
            await Until(screen, () => screen.ToString().Contains("*** Copy Updated"));
            // Reads the stored copy back from the server: the copier's user id first, then its
            // signal provider entry for the trader.
            var copy = await (await Send(http, HttpMethod.Get, $"api/users/{await http.GetFromJsonAsync<string>($"api/account/id?username=%2B447700900264")}/signalProviders/{traderId}", auth)).Content.ReadFromJsonAsync<JsonObject>();
            // The update reached the server with the fixed size type.
            Assert.Equal("Fixed", copy!["TradeSizeType"]!.GetValue<string>());
            input.Type("tap OK");
            await Until(screen, () => CurrentPage is Views.Discover.DiscoverView);

            // In this shell the tab at index 4 holds the settings button, and the settings page is
            // recognised by the name the screen prints.
            input.Type($"tab {Tabs()[4].Title}");
            input.Type("tap AccountProfileView_SettingsButton");
            await Until(screen, () => screen.ToString().Contains("page: SettingsView"));
            input.Type("tap SettingsView_AccountInformationButton");
            // Account information shows the copier's broker login.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage is AccountInformationView page && page.GetVisualTreeDescendants().OfType<Label>().Any(l => l.Text == "60002")));

            input.Type($"tab {Tabs()[1].Title}");
            // The tab at index 1 prints a row with the market, the trade id and the strategy name
            // in the layout the pattern expects.
            await Until(screen, () => Regex.IsMatch(Printed(), @"- EURUSD .* 1  \|  Tom's"));
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>Edit profile, from the account tab, saves a changed first name (typed by its row's label) on the backend.</summary>
    [Fact]
    public async Task EditProfileSavesAChangedName()
    {
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        const string mobile = "+447700900611";
        // The token is kept to read the profile back after the edit.
        var (token, _) = await Register(http, server, mobile, "Cody", "Copier");

        SignOut();
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            // In this unlinked user's two-tab shell, index 1 is the account tab.
            input.Type($"tab {Tabs()[1].Title}");
            input.Type("tap AccountProfileView_ProfileButton");
            // Waits until the edit page's entry holds the current first name.
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Entry>().Any(e => e.Text == "Cody") == true));
            // type finds the entry by its row's label and sets its text to the new name.
            input.Type("type EditProfileView_FirstNameHeader Cyrus");
            // Confirming saves and returns to the account page.
            input.Type("tap AlertMessage_OK");
            await Until(screen, () => CurrentPage is AccountView);
            var userId = await http.GetFromJsonAsync<string>("api/account/id?username=%2B447700900611");
            var profile = await (await Send(http, HttpMethod.Get, $"api/users/{userId}/profile", new AuthenticationHeaderValue("Bearer", token))).Content.ReadFromJsonAsync<JsonObject>();
            // The changed name reached the server.
            Assert.Equal("Cyrus", profile!["FirstName"]!.GetValue<string>());
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>
    /// An unlinked user taps a trader's copy button: the broker-required sheet's link opens the broker login, where a
    /// wrong MT4 password gets the broker's error and the right one links 50001 to copy trades once the copier's risk
    /// form (asked first, and not sent while a question is unanswered) is stored; the shell then shows the linked
    /// tabs, also after a relaunch.
    /// </summary>
    [Fact]
    public async Task TheBrokerRequiredSheetLinksAnMt4AccountAndTheShellShowsTheLinkedTabs()
    {
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        var (traderToken, _) = await Register(http, server, "+447700900510", "Lou", "Leader");
        var traderId = await http.GetFromJsonAsync<string>("api/account/id?username=%2B447700900510");
        // The trader gets an execution account; the second user stays unlinked.
        await Send(http, HttpMethod.Post, $"api/users/{traderId}/executionaccounts/assign", new AuthenticationHeaderValue("Bearer", traderToken), new { });
        const string mobile = "+447700900511";
        var (token, profileId) = await Register(http, server, mobile, "Una", "Linked");

        SignOut();
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            // An unlinked user gets the two-tab shell.
            Assert.Equal(2, Tabs().Count);
            // Opens a deep link to the trader's profile by user id, as the OS would hand it to the
            // app.
            input.Type($"open https://obberio.onelink.me/x?deep_link_value=user&deep_link_sub1={traderId}");
            await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Button>().Any(b => b.Text == "Copy_Text" && b.IsVisible) == true));
            input.Type("tap Copy_Text");
            // With no broker linked, copying shows the broker-required sheet.
            await Until(screen, () => screen.ToString().Contains("*** AccountProfileView_BrokerRequiredTitle"));
            input.Type("tap Broker Link");
            // The sheet's link opens the broker login, preselected on the provider the check
            // names.
            await Until(screen, () => OnMain(() => (Microsoft.Maui.Screen.CurrentPage?.BindingContext as Views.Onboarding.Broker.BrokerLoginViewModel)?.ExecutionProvider?.Name == "Obberio MT4"));
            // First attempt with a wrong password: fill the login, choose copy trades, tick the
            // checkbox and submit; the login failure alert follows.
            input.Type("type Username or Email 50001");
            input.Type("type UserDetailsView_Password wrong");
            input.Type("tap ChooseTradingAccountView_CopyTrades");
            input.Type("tap checkbox");
            input.Type("tap Message received, linking in progress");
            await Until(screen, () => screen.ToString().Contains("*** Login Failed"));
            input.Type("tap AlertMessage_OK");
            // With the right password, submitting leads to the risk form first.
            input.Type("type UserDetailsView_Password demo123");
            input.Type("tap Message received, linking in progress");
            await Until(screen, () => CurrentPage is RiskProfilingView);
            var questions = OnMain(() => ((Core.Views.Account.RiskProfilingViewModel)Microsoft.Maui.Screen.CurrentPage.BindingContext).Questions.ToList());
            // Answers each question with its highest-weight option, as pick commands; all but the
            // last are typed now.
            var answers = questions.Select(q => $"pick RiskProfilingViewModel_SelectOption {q.Options.MaxBy(o => o.Weight)!.Description}").ToList();
            answers.SkipLast(1).ToList().ForEach(input.Type);
            // With the last question unanswered the form is not sent.
            input.Type("tap RiskProfilingViewModel_Button_Label");
            input.Type(answers[^1]);
            // Waits until the last answer has reached the view model, so the next tap sees a
            // complete form.
            await Until(screen, () => OnMain(() => questions[^1].SelectedOption != null));
            var profile = await (await Send(http, HttpMethod.Get, $"api/profiles/{profileId}", new AuthenticationHeaderValue("Bearer", token))).Content.ReadFromJsonAsync<JsonObject>();
            // The server still has no risk profile, so the earlier tap with a question unanswered
            // sent nothing.
            Assert.Null(profile!["RiskProfile"]);
            input.Type("tap RiskProfilingViewModel_Button_Label");
            // Sending the complete form returns to the broker login, where submitting again links
            // the account.
            await Until(screen, () => CurrentPage is Views.Onboarding.Broker.BrokerLoginView);
            input.Type("tap Message received, linking in progress");
            await Until(screen, () => Tabs().Count == 5);
            // The linked username is stored, and so is the risk profile.
            Assert.Equal("50001", await UnityIOC.Container.Resolve<IExecutionSettings>().GetExecutionAccountUsername());
            Assert.NotNull(UnityIOC.Container.Resolve<IUserSettings>().GetRiskProfile());

            input.Type("quit");
            // A relaunch without signing out opens the five-tab shell again from the stored link.
            Assert.True(phone.Join(TimeSpan.FromSeconds(10)));
            (input, screen, phone) = Launch();
            await Until(screen, () => Tabs().Count == 5);
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>
    /// A copier's trade tab (its MT5 execution part enabled by the app's settings): the category list's search lists
    /// markets; a category's market opens the ticket, which refuses an emptied size and places a limit order and, while
    /// the market is open (003's IsOpen: weekdays), a market trade of another size; positions list both.
    /// </summary>
    [Fact]
    public async Task TheTradeTabsSearchListsMarketsAndItsTicketPlacesATradeAndAnOrderThatShowUnderPositions()
    {
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        const string mobile = "+447700900403";
        var (token, profileId) = await Register(http, server, mobile, "Tia", "Ticket");
        var auth = new AuthenticationHeaderValue("Bearer", token);
        // A risk form and a copier account give this user the linked shell with the trade tab.
        await Send(http, HttpMethod.Post, $"api/profiles/{profileId}/forms/riskprofile", auth, new { });
        await Send(http, HttpMethod.Post, $"api/profiles/{profileId}/copiers", auth, new { Name = "Tia's", Connection = new { ServerCode = "OBBERIO-MT5", Username = "60001", Password = "demo123", CurrencyCode = "USD" } });

        SignOut();
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            await Until(screen, () => Tabs().Count == 5);
            // Opens the trade tab by its title and searches for USD.
            input.Type("tab CategoryListView_Title");
            input.Type("type CategoryListView_SearchInstruction USD");
            await Until(screen, () => (CurrentPage?.BindingContext as CategoryListViewModel)?.SearchResultsHasItems == true);
            input.Type("show");
            // A market matching the search shows in the printed list.
            await Until(screen, () => screen.ToString().Contains("- XAUUSD"));
            // type with no text clears the search; the list then has no results but its categories
            // remain.
            input.Type("type CategoryListView_SearchInstruction");
            await Until(screen, () => CurrentPage?.BindingContext is CategoryListViewModel { SearchResultsHasItems: false } list && list.TradeListItems.Any());

            // Walks the category rows down to EURUSD, waiting for each row in the printed screen
            // before tapping it, then taps the price printed after BuyPriceType and returns the
            // ticket's view model once its quantity and buy price are set.
            async Task<Core.Views.Trade.MarketTradeViewModel> OpenTicket()
            {
                foreach (var row in new[] { "Forex", "Majors", "EURUSD" })
                {
                    await Until(screen, () => Printed().Contains($"- {row}"));
                    input.Type($"tap {row}");
                }
                Match buy = null;
                // Captures the number in the brackets after BuyPriceType; the assignment inside
                // the lambda keeps the last match for the tap below.
                await Until(screen, () => (buy = Regex.Match(Printed(), @"BuyPriceType\s+\[ ([\d.]+) \]")).Success);
                input.Type($"tap {buy.Groups[1].Value}");
                await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.BindingContext is Core.Views.Trade.MarketTradeViewModel t && t.Model.Quantity != null && t.Model.BuyPrice != null));
                return OnMain(() => (Core.Views.Trade.MarketTradeViewModel)Microsoft.Maui.Screen.CurrentPage.BindingContext);
            }

            var ticket = await OpenTicket();
            // A zero size is clamped to the market's minimum, which the box then shows (as the size it opened with).
            input.Type("type TradeTicketView_Quantity 0");
            await Until(screen, () => Printed().Contains("<TradeTicketView_Quantity: 0.01>"));
            // With the size emptied, buying shows the enter-stake alert instead of placing
            // anything.
            input.Type("type TradeTicketView_Quantity");
            input.Type("tap UniversalTrade_Buy_Description");
            await Until(screen, () => screen.ToString().Contains("*** Information_Title: EnterStakeSize"));
            input.Type("tap OK");
            // A buy limit under the price (on a weekend the ticket opens as an order).
            if (!OnMain(() => ticket.Model.IsOrder))
                input.Type("tap checkbox");
            // Picks the limit type and types a price 0.01 under the buy price: for a buy price of
            // 1.0850 it types 1.0750.
            input.Type("pick picker Limit");
            input.Type($"type TradeTicketView_Price {OnMain(() => ticket.Model.BuyPrice!.Value - 0.01m)}");
            // Size 0.03 marks the order, so the pending list can tell it from the 0.05 trade.
            input.Type("type TradeTicketView_Quantity 0.03");
            input.Type("tap UniversalTrade_Buy_Description");
            await Until(screen, () => screen.ToString().Contains("*** SharedTradeViewModel_OrderCreatedTitle"));
            input.Type("tap OK");
            // Follows the weekday rule for an open market, in UTC; on a weekend only the order is
            // placed and checked.
            var open = DateTime.UtcNow.DayOfWeek is not (DayOfWeek.Saturday or DayOfWeek.Sunday);
            if (open)
            {
                await OpenTicket();
                input.Type("type TradeTicketView_Quantity 0.05");
                input.Type("tap UniversalTrade_Buy_Description");
                await Until(screen, () => screen.ToString().Contains("*** SharedTradeViewModel_PositionOpenedTitle"));
                input.Type("tap OK");
            }

            input.Type($"tab {Tabs()[3].Title}");
            // On a weekend this check passes at once; otherwise it waits for the 0.05 position.
            await Until(screen, () => !open || OnMain(() => (Microsoft.Maui.Screen.CurrentPage?.BindingContext as Core.Views.Positions.OpenViewModel)?.Positions.Any(p => p.Quantity == 0.05m) == true));
            input.Type("tab Pending");
            // The pending sub-tab lists the 0.03 limit order.
            await Until(screen, () => OnMain(() => (Microsoft.Maui.Screen.CurrentPage?.BindingContext as Core.Views.Positions.PendingViewModel)?.Orders.Any(o => o.Quantity == 0.03m) == true));
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>Updating a copier (as its edit screen and a password change do) stores the copier's own hidden flag, not its enabled one.</summary>
    [Fact]
    public async Task UpdatingACopierKeepsItsHiddenFlag()
    {
        await using var server = await StartServer();
        var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
        const string mobile = "+447700942001";
        var (token, profileId) = await Register(http, server, mobile, "Vera", "Copier");
        var auth = new AuthenticationHeaderValue("Bearer", token);
        await Send(http, HttpMethod.Post, $"api/profiles/{profileId}/forms/riskprofile", auth, new { });
        // The copier is created with a drawdown hard stop level.
        await Send(http, HttpMethod.Post, $"api/profiles/{profileId}/copiers", auth, new { Name = "Vera's", Connection = new { ServerCode = "OBBERIO-MT5", Username = "60002", Password = "demo456", CurrencyCode = "USD" }, Drawdown = new { HardStopLevel = 10 } });

        SignOut();
        var (input, screen, phone) = Launch();
        try
        {
            await SignIn(input, screen, http, server, mobile);
            // Reads the copiers as the domain model the update command takes.
            var copiers = await (await Send(http, HttpMethod.Get, $"api/profiles/{profileId}/copiers", auth)).Content.ReadFromJsonAsync<Obberio.Domain.DomainEntities.ProfileCopierModel[]>();
            // Sends the update twice with the copier enabled, hidden first false then true, and
            // reads the stored copier back each time; the stored hidden flag follows the hidden
            // value, while the enabled one is true in both rounds.
            foreach (var hidden in new[] { false, true })
            {
                copiers![0].IsEnabled = true;
                copiers[0].IsHidden = hidden;
                // The command comes from the app's container, which the sign-in above has set up
                // with the session.
                await UnityIOC.Container.Resolve<Commands.UpdateCopierCommand>().Execute(copiers[0]);
                var stored = await (await Send(http, HttpMethod.Get, $"api/profiles/{profileId}/copiers/{copiers[0].Id}", auth)).Content.ReadFromJsonAsync<JsonObject>();
                Assert.Equal(hidden, stored!["IsHidden"]!.GetValue<bool>());
            }
        }
        finally
        {
            input.Type("quit");
            phone.Join(TimeSpan.FromSeconds(10));
            SignOut();
        }
    }

    /// <summary>The screen as it prints now (a tap then acts on what it showed).</summary>
    private static string Printed() => OnMain(() =>
    {
        // Prints the current page into a fresh writer, so the text holds only what is on screen
        // now and not the whole log.
        var printed = new StringWriter();
        Microsoft.Maui.Screen.Print(printed);
        return printed.ToString();
    });

    /// <summary>
    /// Adds a JSON body only when one is given, sets the bearer header on the request rather than
    /// the client, and throws on a non-success status so a failed setup call fails the test at
    /// once.
    /// </summary>
    private static async Task<HttpResponseMessage> Send(HttpClient http, HttpMethod method, string uri, AuthenticationHeaderValue auth, object body = null)
    {
        var request = new HttpRequestMessage(method, uri) { Content = body == null ? null : JsonContent.Create(body) };
        request.Headers.Authorization = auth;
        return (await http.SendAsync(request)).EnsureSuccessStatusCode();
    }

    private static async Task<WebApplication> StartServer()
    {
        // Port 0 asks for a free port; the bound address is then stored as the app's API base and,
        // without its trailing slash, as its identity authority, so the app talks only to this
        // server.
        var server = Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
        await server.StartAsync();
        var uri = new Uri(server.Urls.First() + "/");
        AppConfig.Settings.ApiUrl = uri.ToString();
        AppConfig.Settings.IdentityAuthorityUrl = uri.ToString().TrimEnd('/');
        return server;
    }

    /// <summary>Registers the user on the backend and signs in there with the SMS code: the access token and the profile id.</summary>
    private static async Task<(string Token, int ProfileId)> Register(HttpClient http, WebApplication server, string mobile, string first, string last)
    {
        (await http.PostAsJsonAsync("api/account/register", new { FirstName = first, LastName = last, Mobile = mobile })).EnsureSuccessStatusCode();
        // The SMS code serves as the password of the password grant.
        var code = await Code(http, server, mobile);
        var response = await http.PostAsync("connect/token", new FormUrlEncodedContent(new[] { KeyValuePair.Create("grant_type", "password"), KeyValuePair.Create("username", mobile), KeyValuePair.Create("password", code) }));
        // Reads the access token; the profile id is the value of its profile claim, parsed to an
        // int.
        var token = (await response.Content.ReadFromJsonAsync<JsonObject>())!["access_token"]!.GetValue<string>();
        var profileId = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ReadJwtToken(token).Claims.First(c => c.Type == "https://copy-trade.io/profile").Value;
        return (token, int.Parse(profileId));
    }

    /// <summary>
    /// Asks the server to send a code, then reads that code from the server's store under its lock,
    /// keyed by the user id looked up from the mobile.
    /// </summary>
    private static async Task<string> Code(HttpClient http, WebApplication server, string mobile)
    {
        (await http.PostAsJsonAsync("api/account/verificationcode", new { Username = mobile })).EnsureSuccessStatusCode();
        var userId = await http.GetFromJsonAsync<string>($"api/account/id?username={Uri.EscapeDataString(mobile)}");
        var store = server.Services.GetRequiredService<Store>();
        return store.Locked(() => store.Codes[userId]);
    }

    /// <summary>
    /// Waits for the sign-in page's username entry, types the mobile and a newly requested code,
    /// taps Log in, and returns once the window shows the app shell.
    /// </summary>
    private static async Task SignIn(Keyboard input, StringWriter screen, HttpClient http, WebApplication server, string mobile)
    {
        await Until(screen, () => OnMain(() => Microsoft.Maui.Screen.CurrentPage?.GetVisualTreeDescendants().OfType<Entry>().Any(e => e.Placeholder == "username") == true));
        input.Type($"type username {mobile}");
        input.Type($"type code {await Code(http, server, mobile)}");
        input.Type("tap Log in");
        await Until(screen, () => (MauiUIApplicationDelegate.Current.Window as Window)?.Page is AppShellView);
    }

    /// <summary>Starts the app as the phone does (Program.Main), its screen written to a StringWriter and its keyboard the test's.</summary>
    private static (Keyboard Input, StringWriter Screen, Thread Phone) Launch()
    {
        // Swaps the console for the test's keyboard and a printed screen before the app starts, so
        // the app reads the test's commands and prints into the returned writer.
        var input = new Keyboard();
        var screen = new PrintedScreen();
        Console.SetIn(input);
        Console.SetOut(screen.Out);
        // The entry point runs on a background thread, so an app that never quits can't keep the
        // test process alive.
        var phone = new Thread(() => typeof(App).Assembly.EntryPoint!.Invoke(null, new object[] { Array.Empty<string>() })) { IsBackground = true };
        phone.Start();
        return (input, screen, phone);
    }

    /// <summary>
    /// The current shell item's sections are its tabs; while the window shows no shell, as on
    /// sign-in, the list is empty.
    /// </summary>
    private static IReadOnlyList<ShellSection> Tabs()
        => OnMain(() => ((Window)MauiUIApplicationDelegate.Current.Window).Page is Shell shell ? ((IShellItemController)shell.CurrentItem).GetItems().ToList() : new List<ShellSection>());

    /// <summary>The app starts as a fresh install: the settings it keeps for a signed-in user (an earlier test's) go.</summary>
    private static void SignOut()
    {
        // Restores the saved console streams, then clears the user, auth and execution settings;
        // before the first launch the container is null and nothing is cleared.
        Console.SetIn(console.In);
        Console.SetOut(console.Out);
        UnityIOC.Container?.Resolve<IUserSettings>().Clear();
        UnityIOC.Container?.Resolve<IAuthSettings>().Clear();
        UnityIOC.Container?.Resolve<IExecutionSettings>().Clear();
    }
}
