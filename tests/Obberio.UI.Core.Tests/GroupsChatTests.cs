/*
 * Exercises group and chat commands and queries in two ways. The early tests sign users up over
 * HTTP against an in-process server. Each user gets a Unity container built by the core
 * bootstrapper, with its own blob cache and SQLite file under a per-instance temp folder, and the
 * tests call commands directly and read the results back through each user's queries. The later
 * tests run the whole app through ScreenHost, open a group chat as its creator and tap through the
 * chat, the group page, the member list and the action sheets. InitializeAsync must start the
 * server before any SignUp, because SignUp reads the server's URI and store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Akavache;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;
using Obberio.Repository.SqliteDb;
using Obberio.Tables;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Enums;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.PageViewsAndPageViewModels.GroupsSubPageViews;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Streams;
using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.Groups.Edit;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Core.Views.Trade.List;
using Obberio.Infrastructure.IOC;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ObberioApi;
using Unity;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// Groups and group chat jobs through the commands and queries the core bootstrapper
    /// registers, for users signed in against the API stand-in (in-process, on a free loopback
    /// port), each with their own settings cache and chat store.
    /// </summary>
    public class GroupsChatTests : IAsyncLifetime
    {
        /// <summary>
        /// A random folder for each test instance, so users in different tests never share a cache
        /// file or database.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obberio-groups-" + Guid.NewGuid().ToString("N"));
        private WebApplication server;
        private Uri uri;

        public async Task InitializeAsync()
        {
            Directory.CreateDirectory(folder);
            // Port 0 lets the OS pick a free port, and the bound address is only known from Urls
            // once StartAsync has run.
            server = Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await server.StartAsync();
            // The trailing slash makes relative paths such as api/account/register append to the
            // base address instead of replacing its last segment.
            uri = new Uri(server.Urls.First() + "/");
        }

        public async Task DisposeAsync() => await server.DisposeAsync();

        [Fact]
        public async Task CreateGroup_MakesTheCreatorAdminWithTheChosenMembers()
        {
            var ann = await SignUp("Ann", "+447700900001");
            var bob = await SignUp("Bob", "+447700900002");

            var groupId = await CreateGroup(ann, bob);

            // LastAsync waits for the query's observable to complete and takes its final value.
            var group = await ann.Resolve<IGroupQuery>().GetByGroupId(groupId).LastAsync();
            Assert.Equal("Traders", group.Name);
            // Both sides are sorted, so the order in which the server returns members does not
            // matter.
            Assert.Equal(new[] { ann.Id, bob.Id }.OrderBy(x => x), group.Contacts.Select(c => c.UserId).OrderBy(x => x));
            Assert.Equal(GroupRole.Admin, group.Contacts.Single(c => c.UserId == ann.Id).Role);
        }

        [Fact]
        public async Task CreateGroup_APickedViewOnlyTypeMakesAViewOnlyGroup()
        {
            var ann = await SignUp("Ann", "+447700900001");

            // As the create screen sends the group type picked from its labels.
            var groupId = await ann.Resolve<ICreateGroupCommand>().Execute("Traders", "Signals", new List<DeUserCompact> { new DeUserCompact { UserId = ann.Id } },
                GroupType.Private, false, Resources.GroupRestrictionType_ViewOnly.ToGroupTypeEnum().ToString());

            // The restriction type went in as the enum name converted from the localized view-only
            // label, so reading it back as ViewOnly shows that the label maps to the right value.
            var group = await ann.Resolve<IGroupQuery>().GetByGroupId(groupId).LastAsync();
            Assert.Equal(GroupRestrictionType.ViewOnly, group.GroupRestrictionType);
        }

        [Fact]
        public async Task Invite_AddsTheMemberToTheGroup()
        {
            var ann = await SignUp("Ann", "+447700900001");
            var bob = await SignUp("Bob", "+447700900002");
            var groupId = await CreateGroup(ann);

            await ann.Resolve<IInviteMembersToGroupCommand>().Execute(groupId, new List<DeUserCompact> { new DeUserCompact { UserId = bob.Id } });

            // Reading through the invited user's own container checks the group from that user's
            // side, not only from the admin's.
            var group = await bob.Resolve<IGroupQuery>().GetByGroupId(groupId).LastAsync();
            Assert.Contains(group.Contacts, c => c.UserId == bob.Id && c.Role == GroupRole.Member);
            // The chat's event names the added member.
            var added = Assert.Single((await WaitForMessages(ann, groupId, 2)).OfType<DeEventMsgHasObject>(), e => e.EventMsgType == EnuEventMsgType.Added);
            // WaitForMessages asks for at least two items, the creation event and the added event;
            // the added event carries the added user, so its first name is the invitee's.
            Assert.Equal("Bob", added.Object.FirstName);
        }

        [Fact]
        public async Task SendTextMessage_ReachesTheOtherMembersStreamAndTheirChat()
        {
            var ann = await SignUp("Ann", "+447700900001");
            var bob = await SignUp("Bob", "+447700900002");
            var groupId = await CreateGroup(ann, bob);
            // Each user resolves the stream from their own container, so this is the second
            // member's connection.
            var bobStream = bob.Resolve<IGroupStream>();
            // The awaitable is built before subscribing so that an early update is not missed;
            // Timeout turns a silent stream into a failure after 10 seconds.
            var received = bobStream.MessageUpdates.Where(m => m.FeedEventModel != null).FirstAsync().Timeout(TimeSpan.FromSeconds(10)).ToTask();
            await bobStream.SubscribeAsync(groupId);

            // The hub's Subscribe is sent without waiting for the server, so Ann sends until Bob's subscription is in.
            var sent = 0;
            // At most 20 sends, each waiting up to 500 ms, keeps the loop within the 10-second
            // timeout. Sent ends equal to the number of messages actually sent: one send whose
            // update arrives in time leaves sent at 1, and the stored chat must then hold exactly
            // that many texts.
            for (; sent < 20 && !received.IsCompleted; sent++)
            {
                await ann.Resolve<ISendMessageCommand>().SendTextMessage(groupId, "Long EURUSD");
                await Task.WhenAny(received, Task.Delay(500));
            }

            var message = await received;
            Assert.Equal(groupId, message.GroupId);
            Assert.Equal("Long EURUSD", Assert.IsType<CommentFeedEventModel>(message.FeedEventModel).Text);
            // A page of up to 20 items older than one minute from now, so every message just sent
            // falls inside it.
            var bobChat = await bob.Resolve<IGroupChatMessagesQuery>().GetByGroupId(groupId, DateTime.UtcNow.AddMinutes(1), ScrollDirection.Down, 20).LastAsync();
            var texts = bobChat.OfType<DeTextMsg>().ToList();
            Assert.Equal(sent, texts.Count);
            Assert.All(texts, text =>
            {
                Assert.Equal("Long EURUSD", text.TextMsg);
                Assert.Equal(ann.Id, text.Sender.UserId);
            });
            // The chat also holds the group's creation event, sent by the creator.
            Assert.Contains(bobChat.OfType<DeEventMsg>(), e => e.EventMsgType == EnuEventMsgType.GroupCreated && e.Sender.UserId == ann.Id);
            await bobStream.UnsubscribeAsync(groupId);
        }

        [Fact]
        public async Task ReadAllGroupMessages_RecordsTheLastDisplayedMessage()
        {
            var ann = await SignUp("Ann", "+447700900001");
            var bob = await SignUp("Bob", "+447700900002");
            var groupId = await CreateGroup(ann, bob);
            await ann.Resolve<ISendMessageCommand>().SendTextMessage(groupId, "Hello");
            // Waiting for two items, the creation event and the text, makes sure the text is in
            // the reader's chat before its id is taken.
            var bobChat = await WaitForMessages(bob, groupId, 2);
            var messageId = bobChat.OfType<DeTextMsg>().Single().ChatMsgId;

            // The id passed is the last message the reader saw, and the group then reports it as
            // DisplayedToId.
            await bob.Resolve<IReadAllGroupMessagesCommand>().Execute(groupId, messageId);

            var group = await bob.Resolve<IGroupQuery>().GetByGroupId(groupId).LastAsync();
            Assert.Equal(messageId, group.DisplayedToId);
        }

        [Fact]
        public async Task DeleteUnsentMessage_RemovesItFromTheStoredChat()
        {
            var ann = await SignUp("Ann", "+447700900001");
            // The server never created this group, so the message exists only on this device.
            var groupId = "local-group";
            // A failed send with a temp_ id, like the placeholder the chat screen keeps until the
            // server's copy arrives.
            var unsent = new DeTextMsg
            {
                ChatMsgId = "temp_1",
                Sender = new DeUserCompact { UserId = ann.Id },
                ClientMsgSendingDateTimeUtc = DateTime.UtcNow,
                ChatMsgType = ChatMsgType.Text,
                ReadStatus = EnuChatMsgReadStatus.FailedToSend,
                TextMsg = "unsent"
            };
            // Syncing with this message writes it into the local chat store for the group, which
            // is what makes it deletable below.
            await ann.Resolve<ISyncGroupMessagesCommand>().Execute(new[] { groupId }, unsent);
            var store = ann.Resolve<IDbManager>().Uw.ChatMsgRepo;
            Assert.Single(await store.GetChatEntries(groupId, DateTime.UtcNow.AddMinutes(1), ScrollDirection.Down, 20));

            // Deletion goes by group and temp id, after which the local chat page is empty.
            await ann.Resolve<IDeleteUnsentMessageCommand>().Execute(groupId, "temp_1");

            Assert.Empty(await store.GetChatEntries(groupId, DateTime.UtcNow.AddMinutes(1), ScrollDirection.Down, 20));
        }

        [Fact]
        public async Task PublishToGroup_PostsTheTradeAsATradeMessage()
        {
            var ann = await SignUp("Ann", "+447700900001");
            var bob = await SignUp("Bob", "+447700900002");
            var groupId = await CreateGroup(ann, bob);

            await ann.Resolve<IPublishToGroupCommand>().Execute(groupId, new PublishTradeModel { TradeId = "T-1", ExecutionProvider = "MT4" });

            var chat = await WaitForMessages(bob, groupId, 2);
            var trade = Assert.Single(chat.OfType<DeTradeMsg>());
            Assert.Equal("T-1", trade.Trade.TradeId);
            Assert.Equal(EnuTradeStatus.TradeShared, trade.TradeUpdateStatus);
        }

        [Fact]
        public async Task ChatStoreTransaction_RollsBackItsWritesWhenTheActionFails()
        {
            var ann = await SignUp("Ann", "+447700900001");
            var dbManager = ann.Resolve<IDbManager>();

            // The message row and its link to group g1 are written in one transaction before the
            // action throws, and the exception must reach the caller.
            await Assert.ThrowsAsync<InvalidOperationException>(() => dbManager.Uw.RunInTransaction(c =>
            {
                c.Insert(new TbChatMsg { ChatMsgId = "m1", ChatMsgType = ChatMsgType.Text, ClientMsgSendingDateTimeUtc = DateTime.UtcNow });
                c.Insert(new TbGroupChatMsg("m1", "g1"));
                throw new InvalidOperationException("failed mid-way");
            }));

            // An empty page for g1 shows that the link row was rolled back along with the message.
            Assert.Empty(await dbManager.Uw.ChatMsgRepo.GetChatEntries("g1", DateTime.UtcNow.AddMinutes(1), ScrollDirection.Down, 20));
        }

        [Fact]
        public async Task GroupInfo_TheChatsInfoButtonOpensTheGroupsPageWithItsAdminsAndStats()
        {
            await using var host = new ScreenHost();
            // The callback runs after the group is made and before its chat opens, so the page
            // below already has a trade to count.
            var (page, _) = await OpenGroupPage(host, async groupId =>
            {
                await host.Resolve<IPublishToGroupCommand>().Execute(groupId, new PublishTradeModel { TradeId = "T-1", ExecutionProvider = "MT4" });
                // The server knows the trade's market (from the broker); the app publishes the ids only.
                host.Store.Locked(() => host.Store.Groups[groupId].Messages.Last()["Trade"]["MarketName"] = "Gold");
                // A group two months old whose one trade, published today, made 12 points.
                host.Store.Locked(() =>
                {
                    // Worked numbers: 12 points in a group 60 days old give 12 / 2 months = 6 a
                    // month on average, and because the trade is from today, last month's points
                    // are also 12.
                    host.Store.Groups[groupId].Messages.Last()["Trade"]["RealisedPoints"] = 12m;
                    host.Store.Groups[groupId].Info["CreateTimestamp"] = DateTime.UtcNow.AddDays(-60);
                });
            });

            Assert.Equal("Signals", page.Description);
            // Two members: the creator and the second user chosen at creation.
            Assert.Equal("2", page.NumMembers);
            // Display names join the first name with the last name Test given at registration.
            Assert.Equal(new[] { "Ann Test" }, page.TopMembers.Select(m => m.Name));
            Assert.True(page.ShowAllMembers);
            // Statistics arrive after the page shows its name, so the test waits for them instead
            // of asserting them at once.
            await host.Until(() => page.GroupStats.TotalTrades == 1);
            await host.Until(() => page.GroupStats.MostTradedMarkets?.SequenceEqual(new[] { "Gold" }) == true);
            Assert.Equal(12, page.GroupStats.Points);
            Assert.Equal(6, page.GroupStats.AverageMonthlyPoints);
            Assert.Equal(12, page.GroupStats.LastMonthPoints);
        }

        [Fact]
        public async Task Leaderboard_TheChatsLeaderboardButtonListsTheMembersRankedByTheTradesTheyPublished()
        {
            await using var host = new ScreenHost();
            var (chat, _) = await OpenChat(host, true, groupId =>
                host.Resolve<IPublishToGroupCommand>().Execute(groupId, new PublishTradeModel { TradeId = "T-1", ExecutionProvider = "MT4" }));
            // This group was made with its leaderboard on, and the button is polled because the
            // chat finishes loading after it is shown.
            await host.Until(() => chat.LeaderboardCommand.CanExecute(null));

            await host.OnMain(() => chat.LeaderboardCommand.Execute(null));
            await host.UntilShown<TraderTablePageView>();
            var table = host.Screen<TraderTablePageViewModel>();

            await host.Until(() => table.Items.Count == 2);
            // Rank follows published trades: the creator published one and ranks 1 with value 1,
            // and the other member ranks 2 with 0.
            Assert.Equal(new[] { ("Ann Test", 1, 1m), ("Bob Test", 2, 0m) }, table.Items.Select(u => (u.Name, u.Rank, u.RankedData.RankedValue.Value)));
        }

        [Fact]
        public async Task AllMembers_ListsTheMembersAndTheAdminRemovesOne()
        {
            await using var host = new ScreenHost();
            var (page, groupId) = await OpenGroupPage(host);
            var all = await OpenAllMembers(host, page);
            Assert.Equal("Traders", all.GroupName);
            Assert.Equal(new[] { "Ann Test", "Bob Test" }, all.Members.Select(m => m.Name));
            // Only the other member has the action sheet, not the admin herself.
            Assert.Equal(new[] { false, true }, all.Members.Select(m => m.CanDisplayActionSheet));

            // Index 1 is the non-admin member, per the order asserted above.
            var bob = all.Members[1];
            // Set before the tap so that the removal confirmation following the sheet is accepted
            // rather than cancelled.
            host.AcceptAlerts = true;
            await ChooseInActionSheet(host, () => bob.DisplayActionSheetCommand.Execute(bob), Resources.GroupMemberView_ActionSheet_RemoveFromGroup, () => all.Members.Count == 1);

            Assert.Contains(Resources.ViewGroupAsAdminView_RemoveMember_Title, host.Alerts);
            // The removal reached the server, because the member's id is gone from the group's
            // members.
            Assert.False(host.Store.Locked(() => host.Store.Groups[groupId].Members.ContainsKey(bob.User.UserId)));
        }

        [Fact]
        public async Task AllMembers_TheAdminGivesAMemberAdminRights()
        {
            await using var host = new ScreenHost();
            var (page, groupId) = await OpenGroupPage(host);
            var all = await OpenAllMembers(host, page);
            var bob = all.Members[1];

            // The wait is done once the row shows the member as admin, and the server store is
            // checked afterwards.
            await ChooseInActionSheet(host, () => bob.DisplayActionSheetCommand.Execute(bob), Resources.GroupMemberView_ActionSheet_GiveAdminRights, () => bob.IsAdmin);

            // Role 0 in the server's member record is what giving admin rights stores.
            Assert.Equal(0, host.Store.Locked(() => host.Store.Groups[groupId].Members[bob.User.UserId]["Role"].GetValue<int>()));
        }

        [Fact]
        public async Task Invite_AContactPickedOnTheGroupsPageJoinsTheGroup()
        {
            await using var host = new ScreenHost();
            // The picker answers with this user's number, so she is registered first as an
            // existing user who can be added.
            await host.Register("Cat", "+447700900003");
            var (page, groupId) = await OpenGroupPage(host);

            await host.OnMain(() => page.ContactPickerCommand.Execute(null));
            // The picked contact is waiting as a new member, and the bottom button shows so the
            // invite can be confirmed.
            await host.Until(() => page.NewMembers.Count == 1 && page.BottomButtonIsVisible);
            // Confirming returns to the group's chat, which is awaited before the server is
            // checked.
            await host.OnMain(() => page.BottomButtonCommand.Execute(null));
            await host.UntilShown<GroupChatView>();

            var catId = host.Store.Locked(() => host.Store.FindUser("+447700900003")["Id"].ToString());
            Assert.True(host.Store.Locked(() => host.Store.Groups[groupId].Members.ContainsKey(catId)));
        }

        [Fact]
        public async Task SendText_ShowsOnceInTheOpenChatAndInTheReopenedOne()
        {
            await using var host = new ScreenHost();
            var (chat, groupId) = await OpenChat(host, false);

            // The text is set and sent in one main-thread step, as typing and then tapping send
            // would do.
            await host.OnMain(() => { chat.TextToSend = "Long EURUSD"; chat.SendMsgCommand.Execute(null); });
            // The placeholder gives way to the server's copy.
            await host.Until(() => chat.Messages.OfType<TextMessageViewModel>().Select(m => m.ChatItem.ChatMsgId).ToList() is [var id] && !id.StartsWith("temp_"));
            // Leaving and reopening the chat loads it afresh, and exactly one copy must show, so
            // the placeholder is not kept beside the server's copy.
            await host.OnMain(() => host.Current.Navigation.PopAsync());
            await host.Until(() => host.Current is not GroupChatView);
            await host.OnMain(() => host.Resolve<INavigationService>().NavigateToGroupChat(groupId, "Traders"));
            await host.UntilShown<GroupChatView>();

            var reopened = host.Screen<GroupChatViewModel>();
            await host.Until(() => reopened.Messages.OfType<TextMessageViewModel>().Count(m => m.TextMsg == "Long EURUSD") == 1);
        }

        [Fact]
        public async Task FailedText_IsDeletedFromTheOpenChat()
        {
            await using var host = new ScreenHost();
            var (chat, groupId) = await OpenChat(host, false);
            var annId = host.Resolve<ISettingsService>().GetCurrentUserId();
            // Removing the sender from the group on the server makes the send fail, so the message
            // shows as an error.
            host.Store.Locked(() => host.Store.Groups[groupId].Members.Remove(annId));

            await host.OnMain(() => { chat.TextToSend = "Long EURUSD"; chat.SendMsgCommand.Execute(null); });
            TextMessageViewModel text = null;
            // The condition also captures the message, so its error tap can be used below.
            await host.Until(() => (text = chat.Messages.OfType<TextMessageViewModel>().SingleOrDefault())?.IsError == true);

            // Deleting from the failed message's sheet is done when no text message is left in the
            // chat.
            await ChooseInActionSheet(host, () => text.ErrorTappedCommand.Execute(text), Resources.GroupChatView_ResendAction_Delete,
                () => !chat.Messages.OfType<TextMessageViewModel>().Any());
        }

        [Fact]
        public async Task ChatSheetTrade_OpensTheMarketsToPostATradeToTheGroup()
        {
            await using var host = new ScreenHost();
            var (chat, _) = await OpenChat(host, false);
            // The sheet's trade option is chosen only after the chat reports that trading is
            // allowed.
            await host.Until(() => chat.IsTradingAllowed);

            await ChooseInActionSheet(host, () => chat.ActionCommand.Execute(null), Resources.GroupChatActionSheet_Trade, () => host.Current is CategoryListView);
        }

        [Fact]
        public async Task SharedOrder_OpensItsDetailFromTheChat()
        {
            await using var host = new ScreenHost();
            // A shared order instead of a trade, published before the chat opens.
            var (chat, _) = await OpenChat(host, false, groupId =>
                host.Resolve<IPublishToGroupCommand>().Execute(groupId, new PublishOrderModel { OrderId = "O-1", ExecutionProvider = "MT4" }));
            TradeMessageViewModel card = null;
            await host.Until(() => (card = chat.Messages.OfType<TradeMessageViewModel>().SingleOrDefault()) != null);

            // The card's trade is passed to the chat's detail command, and the detail page is
            // awaited until it reports ShowPage.
            await host.OnMain(() => chat.DetailCommand.Execute(card.Trade));
            await host.UntilShown<TradeDetailView>();
            var detail = host.Screen<TradeDetailViewModel>();
            await host.Until(() => detail.ShowPage);
        }

        /// <summary>
        /// Ann opens the chat of her group with Bob (see OpenChat) and taps the chat's info button. The
        /// phone's contact picker answers with Cat, its terms viewer does nothing.
        /// </summary>
        private static async Task<(ViewGroupAsMemberViewModel Page, string GroupId)> OpenGroupPage(ScreenHost host, Func<string, Task> inTheGroup = null)
        {
            var (chat, groupId) = await OpenChat(host, false, inTheGroup);
            // The info command is polled until it can execute, and only then is it run.
            await host.Until(() => chat.GroupInfoCommand.CanExecute(null));
            await host.OnMain(() => chat.GroupInfoCommand.Execute(null));
            await host.UntilShown<ViewGroupAsMemberView>();
            var page = host.Screen<ViewGroupAsMemberViewModel>();
            await host.Until(() => page.Name == "Traders");
            return (page, groupId);
        }

        /// <summary>
        /// Ann signs in, makes a group (with its leaderboard or not) of Bob and herself, does what else is given there and opens its chat.
        /// </summary>
        private static async Task<(GroupChatViewModel Chat, string GroupId)> OpenChat(ScreenHost host, bool hasLeaderboard, Func<string, Task> inTheGroup = null)
        {
            // The second member only registers, while the creator logs in through the screens;
            // LogIn adds +44 to the local number.
            await host.Register("Bob", "+447700900002");
            await host.LogIn("Ann", "7700900001");
            // These are registered after LogIn because Start clears the container before building
            // the app, which would drop anything registered earlier; one picker instance serves as
            // both contact picker and terms viewer.
            UnityIOC.Container.RegisterInstance<IContactPickerService>(new ContactPicker());
            UnityIOC.Container.RegisterInstance<IViewTermsService>(new ContactPicker());
            var members = new[] { "+447700900001", "+447700900002" }
                .Select(mobile => new DeUserCompact { UserId = host.Store.Locked(() => host.Store.FindUser(mobile)["Id"].ToString()) }).ToList();
            // Full engagement is the restriction label as the create screen sends it.
            var groupId = await host.Resolve<ICreateGroupCommand>().Execute("Traders", "Signals", members, GroupType.Private, hasLeaderboard, "Full engagement");
            await (inTheGroup?.Invoke(groupId) ?? Task.CompletedTask);

            await host.OnMain(() => host.Resolve<INavigationService>().NavigateToGroupChat(groupId, "Traders"));
            await host.UntilShown<GroupChatView>();
            return (host.Screen<GroupChatViewModel>(), groupId);
        }

        private static async Task<ViewAllMembersViewModel> OpenAllMembers(ScreenHost host, ViewGroupAsMemberViewModel page)
        {
            await host.OnMain(() => page.AllMembersCommand.Execute(null));
            await host.UntilShown<ViewAllMembersView>();
            return host.Screen<ViewAllMembersViewModel>();
        }

        /// <summary>
        /// Taps (a member's More, a failed message, the chat's plus) and chooses the option in the action sheet, until the choice shows.
        /// </summary>
        private async Task ChooseInActionSheet(ScreenHost host, Action tap, string option, Func<bool> done)
        {
            // Every action sheet shown while this subscription is active is answered with the
            // option; the subscriber is this test instance.
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, sheet) => sheet.SetResult(option));
            try
            {
                await host.OnMain(tap);
                await host.Until(done);
            }
            finally
            {
                // Unsubscribed in finally so that later sheets, even after a failed wait, are not
                // answered with this choice.
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            }
        }

        private sealed class ContactPicker : IContactPickerService, IViewTermsService
        {
            public Task<ContactPickerModel> Execute()
            {
                var contact = new ContactPickerModel { FirstName = "Cat", LastName = "Test" };
                // The one number given is the one the invite test registers.
                contact.MobileNumbers.Add("+447700900003");
                return Task.FromResult(contact);
            }

            public Task Execute(string url) => Task.CompletedTask;
        }

        /// <summary>
        /// The admin comes first in the member list, followed by the given members.
        /// </summary>
        private static Task<string> CreateGroup(AppUser admin, params AppUser[] members) =>
            admin.Resolve<ICreateGroupCommand>().Execute("Traders", "Signals", new[] { admin }.Concat(members)
                .Select(m => new DeUserCompact { UserId = m.Id }).ToList(), GroupType.Private, false, "Full engagement");

        /// <summary>
        /// The chat page as the screen asks for it after a send: from now, older messages.
        /// </summary>
        private static async Task<List<Obberio.Domain.DomainEntities.GroupChat.Interfaces.IChatItem>> WaitForMessages(AppUser user, string groupId, int count)
        {
            // Polls up to 51 times, 100 ms apart (about 5 seconds); on the last attempt it returns
            // whatever it has, so a short list fails the caller's assertion instead of hanging.
            for (var attempt = 0; ; attempt++)
            {
                var items = (await user.Resolve<IGroupChatMessagesQuery>()
                    .GetByGroupId(groupId, DateTime.UtcNow.AddMinutes(1), ScrollDirection.Down, 20).LastAsync()).ToList();
                if (items.Count >= count || attempt == 50)
                {
                    return items;
                }

                await Task.Delay(100);
            }
        }

        /// <summary>
        /// Signs a new user up and in as the app does (SMS code read from the server's store), and
        /// configures the app's container for them.
        /// </summary>
        private async Task<AppUser> SignUp(string firstName, string mobile)
        {
            using var http = new HttpClient { BaseAddress = uri };
            (await http.PostAsJsonAsync("api/account/register", new { FirstName = firstName, LastName = "Test", Mobile = mobile })).EnsureSuccessStatusCode();
            (await http.PostAsJsonAsync("api/account/verificationcode", new { Username = mobile })).EnsureSuccessStatusCode();
            // The server's user id for the number, which keys the code, the files and the current
            // user.
            var id = await http.GetFromJsonAsync<string>($"api/account/id?username={Uri.EscapeDataString(mobile)}");
            var store = server.Services.GetRequiredService<Store>();
            // The verification code is read from the server's store under its lock, keyed by user
            // id.
            var code = store.Locked(() => store.Codes[id]);
            // The code serves as the password in a password grant to the token endpoint.
            var response = await http.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password", ["username"] = mobile, ["password"] = code
            }));
            response.EnsureSuccessStatusCode();
            var token = JsonNode.Parse(await response.Content.ReadAsStringAsync())["access_token"].ToString();

            // A fresh container for each user, so two users in one test keep separate settings,
            // caches and databases.
            var container = new UnityContainer();
            CoreBootstrapper.Bootstrap(container);
            // The blob cache and the SQLite file sit under the test folder, named by user id.
            var cache = new FileBlobCache(Path.Combine(folder, id, "secret.blob"));
            container.RegisterInstance<IBlobCache>(cache);
            container.RegisterInstance<IObjectBlobCache>(cache);
            // One config object serves both API config interfaces, each pointing at the in-process
            // server.
            var config = new Config(uri);
            container.RegisterInstance<Obberio.Domain.IApiClientConfig>(config);
            container.RegisterInstance<Obberio.Infrastructure.IApiClientConfig>(config);
            container.RegisterInstance<IDbManager>(new SqliteDbManager(Path.Combine(folder, id + ".db3")));

            var settings = container.Resolve<ISettingsService>();
            // The current user id and the access token are stored so that later commands run as
            // this user.
            settings.SetCurrentUserId(id);
            await container.Resolve<Obberio.Infrastructure.IAuthSettings>().SetAccessToken(token);
            return new AppUser(id, container);
        }

        /// <summary>
        /// Pairs a user's id with that user's container, and Resolve reads from that container
        /// rather than the app's global one.
        /// </summary>
        private sealed record AppUser(string Id, IUnityContainer Container)
        {
            public T Resolve<T>() => Container.Resolve<T>();
        }

        private sealed class Config(Uri uri) : Obberio.Domain.IApiClientConfig, Obberio.Infrastructure.IApiClientConfig
        {
            public Uri GetUri() => uri;
        }
    }
}
