/*
 * Sets up the app's dependency-injection container at startup. Bootstrap first configures shared
 * JSON and Akavache settings, then registers the profile, query, settings, HTTP and account types
 * directly. It then calls six private helpers that add the database, chat, service, command, query
 * and facade mappings. Most mappings use RegisterType, so each resolve builds a new object;
 * RegisterSingleton mappings keep one instance per container, and the two cache registrations hand
 * out BlobCache.Secure. Bootstrap must run before anything is resolved from the container. The
 * instruction-command factories look up further interfaces only when they themselves are resolved.
 */
using System;
using Akavache;
using MvvmHelpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Splat;
// using Obberio.Chat;
using Obberio.Domain;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Logging;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Rpc;
// using Obberio.Repository;
// using Obberio.Repository.Services;
using Obberio.Repository.SqliteDb;
using Obberio.Repository.SqliteDb.Repositories;
using Obberio.Repository.Wrappers;
using Obberio.UI.Core.Commands;
using Obberio.UI.Commands;
using Obberio.UI.Core.Queries;
using Obberio.UI.Queries;
using Obberio.UI.Core.Queries.ProfileQuery;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Streams;
using Obberio.UI.Core.StreamRecorders;
using Obberio.UI.Core.Views.Activity.Groups.Chat;
// using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.OnBoarding;
using Obberio.UI.Core.Views.Profile;
using Unity;
using Unity.Lifetime;
using Xamarin.Essentials;
using DebugLogger = Obberio.Domain.Logging.DebugLogger;
using IMessageService = Obberio.Infrastructure.Services.IMessageService;

namespace Obberio.UI.Core.Bootstrapper
{
    /// <summary>
    /// The only state is the serializer settings, so calling Bootstrap again on the same container
    /// repeats every registration, and each later mapping replaces the earlier one for the same
    /// type.
    /// </summary>
    public static class CoreBootstrapper
    {
        /// <summary>
        /// One settings object for everything that resolves JsonSerializerSettings from Splat.
        /// TypeNameHandling.All writes a $type entry for every object, so values held as interfaces
        /// or base types come back as their concrete types. DateTimeZoneHandling.Utc converts
        /// DateTime values to UTC when reading and writing.
        /// </summary>
        private static readonly JsonSerializerSettings jsonSerializerSettings =
            new JsonSerializerSettings {
                TypeNameHandling = TypeNameHandling.All,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            };

        /// <summary>
        /// Apart from the Splat and Akavache steps at the top and the reads of BlobCache.Secure,
        /// every call here only records a mapping; Unity builds the objects later, when they are
        /// resolved.
        /// </summary>
        public static void Bootstrap(IUnityContainer container)
        {
            // JSON.NET serialization settings, serialization works with obberio and akavache
            Splat.Locator.CurrentMutable.RegisterConstant(jsonSerializerSettings, typeof(JsonSerializerSettings));

            // Akavache needs its application name set before its caches are first used, so this
            // has to stay ahead of the BlobCache.Secure reads below.
            Registrations.Start("Obberio");
            // Makes Akavache return DateTime values marked as UTC, matching the UTC handling in
            // the serializer settings.
            BlobCache.ForcedDateTimeKind = DateTimeKind.Utc;

            // Profile
            container.RegisterType<AutoCopyDetailsViewModel>();
            // The explicit TransientLifetimeManager is the same as Unity's default for
            // RegisterType: every resolve gets a new BadgesViewModel, just as it does for
            // AutoCopyDetailsViewModel above.
            container.RegisterType<BadgesViewModel>(new TransientLifetimeManager());

            // Queries
            container.RegisterType<IBrokerQuery, BrokerQuery>();
            container.RegisterType<IExecutionProviderQuery, ExecutionProviderQuery>();
            // Transient, and it holds only the Infrastructure logger; Create picks the
            // vendor-specific query.
            container.RegisterType<ILinkableExecutionAccountsQueryFactory, LinkableExecutionAccountsQueryFactory>();
            // There are two separate debug logger interfaces. This one comes from
            // Obberio.Domain.Logging, where the DebugLogger alias at the top points, and the
            // Infrastructure one follows two lines down. Each is kept as its own single instance.
            container.RegisterSingleton<IDebugLogger, DebugLogger>();
            container.RegisterType<Obberio.Domain.Analytics.IEventLogger, Analytics.EventLogger>();
            container.RegisterSingleton<Obberio.Infrastructure.Logging.IDebugLogger, Obberio.Infrastructure.Logging.DebugLogger>();
            container.RegisterType<IMessageService, MessageService>();
            container.RegisterType<IPushNotificationTokenChangedMessageHandler, PushNotificationTokenChangedMessageHandler>();

            // Services
            container.RegisterSingleton<ISettingsService, SettingsService>();
            container.RegisterSingleton<Infrastructure.IUserSettings, SettingsService>();
            container.RegisterSingleton<Infrastructure.IExecutionSettings, SettingsService>();
            container.RegisterSingleton<INavigationService, NavigationService>();

            // Hands the container Akavache's secure cache. With
            // ExternallyControlledLifetimeManager the container does not dispose it, so Akavache
            // keeps ownership.
            container.RegisterInstance<IBlobCache>(BlobCache.Secure, new ExternallyControlledLifetimeManager());
            // Registers BlobCache.Secure a second time, under IObjectBlobCache, with the same
            // hands-off lifetime.
            container.RegisterInstance<IObjectBlobCache>(BlobCache.Secure, new ExternallyControlledLifetimeManager());


            // This is a factory rather than a type mapping. Each resolve of IAuthSettings calls
            // Resolve<ISettingsService>, so it returns the singleton registered above instead of
            // building a fresh SettingsService.
            container.RegisterFactory<Obberio.Infrastructure.IAuthSettings>(c => c.Resolve<ISettingsService>());
            // Forwards the Infrastructure.Services interface to the unqualified
            // IObberioHttpClientFactory. The lambda runs only at resolve time, so registering the
            // target on the next line works, and both interfaces end up returning the one
            // ObberioHttpClientFactory singleton.
            container.RegisterFactory<Obberio.Infrastructure.Services.IObberioHttpClientFactory>(c => c.Resolve<IObberioHttpClientFactory>());
            container.RegisterSingleton<IObberioHttpClientFactory, ObberioHttpClientFactory>();
            container.RegisterSingleton<Obberio.Infrastructure.Services.ICopyTradeHttpClientFactory, CopyTradeHttpClientFactory>();
            // Mapped to itself so that it can be resolved as a concrete class; being transient,
            // each resolve creates a new handler.
            container.RegisterType<ApiHttpHandler, ApiHttpHandler>();

            container.RegisterSingleton<IApiClientConfig, ApiClientConfig>();

            container.RegisterType<ICountryLookupService, CountryLookupService>();
            container.RegisterType<IVerificationCodeRequestService, VerificationCodeRequestService>();
            container.RegisterType<IRequestVerificationCodeCommand, RequestVerificationCodeCommand>();
            container.RegisterType<IEnvironmentManager, EnvironmentManager>();

            container.RegisterType<IAlertService, AlertService>();
            container.RegisterType<ILoginCommand, LoginCommand>();
            // Login and sign-up are transient, but logout is a singleton: every resolve returns
            // the same LogoutCommand for as long as the container lives.
            container.RegisterSingleton<ILogoutCommand, LogoutCommand>();
            container.RegisterType<ISignUpCommand, SignUpCommand>();

            container.RegisterType<ILinkExecutionAccountCommand, LinkExecutionAccountCommand>();
            container.RegisterType<IUnlinkExecutionAccountCommand, UnlinkExecutionAccountCommand>();

            container.RegisterType<IAccountReturnHistoryQuery, AccountReturnHistoryQuery>();
            container.RegisterType<IMarketsTradedHistoryQuery, MarketsTradedHistoryQuery>();
            container.RegisterType<IProfitabilityQuery, ProfitabilityQuery>();
            container.RegisterType<IDrawdownQuery, DrawdownQuery>();

            // The helpers below only add mappings. Their order matters only where two of them
            // register the same type, and then the later registration replaces the earlier one.
            SetupDb(container);
            RegisterChat(container);
            RegisterServices(container);
            RegisterCommands(container);
            RegisterQueries(container);
            RegisterFacades(container);
        }

        /// <summary>
        /// IDbManager is a singleton, so anything that takes it shares one SqliteDbManager, while
        /// the group repository and file manager are created anew on each resolve.
        /// </summary>
        private static void SetupDb(IUnityContainer container)
        {
            // Db
            container.RegisterSingleton<IDbManager, SqliteDbManager>();
            container.RegisterType<IGroupRepository, GroupRepository>();
            container.RegisterType<IFileManager, FileManager>();
        }

        /// <summary>
        /// Each chat mapping is transient, so every consumer gets its own stream, media adapter and
        /// parser.
        /// </summary>
        private static void RegisterChat(IUnityContainer container)
        {
            container.RegisterType<IGroupStream, GroupStream>();
            container.RegisterType<IMediaAdapter, WebMediaAdapter>();

            // Services
            // container.RegisterType<IChatEntryReceivedVisitor, ChatEntryReceivedVisitor>();
            container.RegisterType<IGroupMessagesChatItemParser, GroupMessagesChatItemParser>();
        }

        private static void RegisterServices(IUnityContainer container)
        {
            // Onboarding
            // container.RegisterType<IStripePublicKeyProvider, StripePublicKeyProvider>();
            container.RegisterType<IPhotoService, PhotoService>();
            container.RegisterType<IFeatureToggles, FeatureToggles>();
            container.RegisterType<IPhoneNumberFormatterService, PhoneNumberFormatterService>();

            // Chat
            container.RegisterType<IGroupTypeLookupService, GroupTypeLookupService>();
            // A singleton, so one GroupsUpdateListener lives as long as the container, unlike the
            // transient services registered above it.
            container.RegisterSingleton<IGroupsUpdateListener, GroupsUpdateListener>();

            // container.RegisterSingleton<IInvalidExecutionCredentialsService, InvalidExecutionCredentialsService>();
        }

        /// <summary>
        /// Besides the five instruction-command factories, every command here is a plain transient
        /// mapping, and two of them are registered as concrete classes with no interface.
        /// </summary>
        private static void RegisterCommands(IUnityContainer container)
        {
            container.RegisterType<IAssignExecutionAccountCommand, AssignExecutionAccountCommand>();

            // The instruction commands the trade screens take are the execution provider's.
            container.RegisterFactory<IInstructionCommand<TradeOpenedInstruction, OpenTradeRequest>>(c => c.Resolve<IOpenTradeCommand>());
            // Like the factories around it, this one runs only when its generic interface is
            // resolved, and then resolves the matching command interface. None of those target
            // interfaces gets a mapping in this class, so the container must have one by that time
            // or the resolve throws.
            container.RegisterFactory<IInstructionCommand<OrderCreatedInstruction, CreateOrderRequest>>(c => c.Resolve<ICreateOrderCommand>());
            container.RegisterFactory<IInstructionCommand<TradeEditedInstruction, EditTradeRequest>>(c => c.Resolve<IEditTradeCommand>());
            container.RegisterFactory<IInstructionCommand<OrderEditedInstruction, EditOrderRequest>>(c => c.Resolve<IEditOrderCommand>());
            container.RegisterFactory<IInstructionCommand<OrderCancelledInstruction, CancelOrderRequest>>(c => c.Resolve<ICancelOrderCommand>());

            // Registered as concrete classes, so consumers resolve them by class type, a new
            // instance each time.
            container.RegisterType<NavigateToExecutionSignUpCommand>();
            container.RegisterType<NavigateToExecutionLinkCommand>();
            container.RegisterType<IFollowUnfollowUserCommand, FollowUnfollowUserCommand>();
            container.RegisterType<ISendMessageCommand, SendMessageCommand>();
            container.RegisterType<IDeleteUnsentMessageCommand, DeleteUnsentMessageCommand>();
            container.RegisterType<ICreateGroupCommand, CreateGroupCommand>();
            container.RegisterType<IJoinGroupCommand, JoinGroupCommand>();
            container.RegisterType<IInviteMembersToGroupCommand, InviteMembersToGroupCommand>();
            container.RegisterType<IRemoveMembersFromGroupCommand, RemoveMembersFromGroupCommand>();
            container.RegisterType<ILeaveGroupCommand, LeaveGroupCommand>();
            container.RegisterType<ISetGroupPhotoCommand, SetGroupPhotoCommand>();
            container.RegisterType<IUpdateGroupCommand, UpdateGroupCommand>();
            container.RegisterType<IUpdateGroupMemberCommand, UpdateGroupMemberCommand>();
            container.RegisterType<IShowPublicGroupCommand, ShowPublicGroupCommand>();
            container.RegisterType<IUpdateProfileCommand, UpdateProfileCommand>();
            container.RegisterType<IUpdateSubscriptionPaymentDetailsCommand, UpdateSubscriptionPaymentDetailsCommand>();
            container.RegisterType<IUpdateFeeCommand, UpdateFeeCommand>();
            container.RegisterType<IUpdateRiskProfileCommand, UpdateRiskProfileCommand>();
            container.RegisterType<IDeleteProfileCommand, DeleteProfileCommand>();
            container.RegisterType<IUpdateGroupChatFilters, UpdateGroupChatFiltersCommand>();
            container.RegisterType<IReadAllGroupMessagesCommand, ReadAllGroupMessagesCommand>();
            container.RegisterType<IPublishToGroupCommand, PublishToGroupCommand>();
            container.RegisterType<IInviteCommand, InviteCommand>();
            container.RegisterType<ISyncGroupMessagesCommand, SyncGroupMessagesCommand>();
            container.RegisterType<ICommentOnTradeCommand, CommentOnTradeCommand>();
            container.RegisterType<ICommentOnOrderCommand, CommentOnOrderCommand>();
            container.RegisterType<ILikeCommand, LikeTradeCommand>();
            container.RegisterType<IReadNotificationCommand, ReadNotificationCommand>();
            container.RegisterType<IProcessCopiedTradeCommand, ProcessCopiedTradeCommand>();
            container.RegisterType<IProcessInversedTradeCommand, ProcessInversedTradeCommand>();
            container.RegisterType<IProcessCopiedOrderCommand, ProcessCopiedOrderCommand>();
            container.RegisterType<IProcessInversedOrderCommand, ProcessInversedOrderCommand>();
            container.RegisterType<ISetNotificationSettingsCommand, SetNotificationSettingsCommand>();
            container.RegisterType<ICreateAutoCopyCommand, CreateAutoCopyCommand>();
            container.RegisterType<IUpdateAutoCopyCommand, UpdateAutoCopyCommand>();
            container.RegisterType<IDeleteAutoCopyCommand, DeleteAutoCopyCommand>();
            container.RegisterType<IUpdateSuitabilityCommand, UpdateSuitabilityCommand>();
            container.RegisterType<IUpdateCopierCommand, UpdateCopierCommand>();
            container.RegisterType<IUpdateSignalProviderPlanCommand, UpdateSignalProviderPlanCommand>();
        }

        /// <summary>
        /// Every query mapping here is transient, so each resolve creates a new query object.
        /// </summary>
        private static void RegisterQueries(IUnityContainer container)
        {
            container.RegisterType<ILoggedInUserQuery, LoggedInUserQuery>();
            container.RegisterType<IGroupQuery, GroupQuery>();
            container.RegisterType<IGroupFiltersQuery, GroupFiltersQuery>();
            // container.RegisterType<IPhoneNumberQuery, PhoneNumberQuery>();
            container.RegisterType<IMarketPriceHistoryQuery, MarketPriceHistoryQuery>();
            container.RegisterType<IUserGroupsQuery, UserGroupsQuery>();
            container.RegisterType<IGroupCouponCodeQuery, GroupCouponCodeQuery>();
            container.RegisterType<IProfileQuery, ProfileQuery>();
            container.RegisterType<IInstructionHistoryQuery, InstructionHistoryQuery>();
            container.RegisterType<IFollowsQuery, FollowsQuery>();
            container.RegisterType<IAllUsersQuery, AllUsersQuery>();
            container.RegisterType<IFeedQuery, FeedQuery>();
            container.RegisterType<ISubscriptionPaymentDetailsQuery, SubscriptionPaymentDetailsQuery>();
            container.RegisterType<IGroupChatMessagesQuery, GroupChatMessagesQuery>();
            container.RegisterType<IGroupLeaderboardQuery, GroupLeaderboardQuery>();
            container.RegisterType<IProfileStatsQuery, ProfileStatsQuery>();
            container.RegisterType<IUserIdQuery, UserIdQuery>();
            container.RegisterType<INotificationListQuery, NotificationListQuery>();
            container.RegisterType<ITradeCommentQuery, TradeCommentQuery>();
            container.RegisterType<IOrderCommentQuery, OrderCommentQuery>();
            container.RegisterType<IGroupStatsQuery, GroupStatsQuery>();
            container.RegisterType<IDiscoverItemsFeedQuery, DiscoverItemsFeedQuery>();
            container.RegisterType<IDiscoverSearchQuery, DiscoverSearchQuery>();
            container.RegisterType<IProfileBadgeQuery, ProfileBadgeQuery>();
            container.RegisterType<IGroupDisplayedToQuery, GroupDisplayedToQuery>();
            container.RegisterType<IMarketQuery, MarketQuery>();
            container.RegisterType<INotificationSettingsQuery, NotificationSettingsQuery>();
            container.RegisterType<IUserOpenTradesQuery, UserOpenTradesQuery>();
            container.RegisterType<IUserPendingOrderQuery, UserPendingOrderQuery>();
            container.RegisterType<IUserClosedTradesQuery, UserClosedTradesQuery>();
            container.RegisterType<IMissedSignalsQuery, MissedSignalsQuery>();
            container.RegisterType<IGroupPhotoQuery, GroupPhotoQuery>();
            container.RegisterType<IAutoCopyQuery, AutoCopyQuery>();
            container.RegisterType<ISignalsCopiersQuery, SignalsCopiersQuery>();
            container.RegisterType<IUserExecutionAccountQuery, UserExecutionAccountQuery>();
            container.RegisterType<ICopierQuery, CopierQuery>();
            container.RegisterType<ISignalProviderPlanQuery, SignalProviderPlanQuery>();
        }

        /// <summary>
        /// Only the event message provider is registered here, as a transient mapping.
        /// </summary>
        private static void RegisterFacades(IUnityContainer container)
        {
            // container.RegisterSingleton<ICategoryPriceHandler, CategoryPriceHandler>();
            container.RegisterType<IEventMessageProvider, EventMessageProvider>();
        }
    }
}
