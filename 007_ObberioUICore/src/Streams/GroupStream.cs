/*
 * Keeps one SignalR hub connection per instance and turns the hub's pushes into an observable
 * stream of group messages. SubscribeAsync builds the connection through CreateConnection, starts
 * it, then sends Subscribe through the step stored in pendingSubscription. While
 * isConnectionRequested stays set, the Closed handler replays that step after each restart.
 * UnsubscribeAsync clears the flag, cancels the token the stored step uses, sends Unsubscribe and
 * stops the connection. The connection object is kept, so a later SubscribeAsync reuses it.
 * Failures in either call are swallowed.
 */
using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Obberio.Infrastructure;
using Obberio.UI.Core.Converters;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Streams
{
    /// <summary>
    /// Group events over the API's SignalR hub "groupHub": one connection per instance, a
    /// subscription per group, each "ReceiveMessage" pushed to MessageUpdates.
    /// </summary>
    public class GroupStream : IGroupStream
    {
        /// <summary>
        /// Static, so connection creation is serialised across every instance, not only within this
        /// one.
        /// </summary>
        private static readonly SemaphoreSlim createLock = new SemaphoreSlim(1, 1);
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings {
            Converters = new JsonConverter[] { new FeedEventConverter() }
        };

        private readonly IAuthSettings authSettings;
        private readonly Uri hubUri;
        private readonly Subject<GroupMessage> messageSubject = new Subject<GroupMessage>();

        /// <summary>
        /// Set by SubscribeAsync and cleared by UnsubscribeAsync; the Closed handler reads it to
        /// decide whether to reconnect.
        /// </summary>
        private bool isConnectionRequested;
        private HubConnection connection;
        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        private Func<Task> pendingSubscription;

        public GroupStream(IAuthSettings authSettings, Obberio.Domain.IApiClientConfig apiClientConfig)
        {
            this.authSettings = authSettings;
            hubUri = new Uri(apiClientConfig.GetUri(), "groupHub");
        }

        public IObservable<GroupMessage> MessageUpdates => messageSubject;

        public async Task SubscribeAsync(string groupId)
        {
            // Only the first call subscribes, until UnsubscribeAsync resets the flag.
            if (isConnectionRequested)
            {
                return;
            }

            isConnectionRequested = true;
            // A fresh source each time, since UnsubscribeAsync cancels the previous one; its token
            // goes to StartAsync and is captured by pendingSubscription.
            tokenSource = new CancellationTokenSource();
            var token = tokenSource.Token;

            // Kept so that the Closed handler can replay the subscription after a reconnect.
            pendingSubscription = async () => {
                await connection.SendCoreAsync("Subscribe", new object[] { groupId }, token).ConfigureAwait(false);
                // Pushes a message with only GroupId set and FeedEventModel null, right after
                // Subscribe is sent, both on first subscription and after each reconnect.
                messageSubject.OnNext(new GroupMessage { GroupId = groupId });
            };

            // Any failure here, including in CreateConnection, is swallowed and leaves
            // isConnectionRequested set, so later calls return at once until UnsubscribeAsync
            // runs.
            try
            {
                await CreateConnection().ConfigureAwait(false);

                // StartAsync runs only when the state is Disconnected; a connection reused after
                // UnsubscribeAsync's StopAsync takes this path.
                if (connection.State == HubConnectionState.Disconnected)
                {
                    await connection.StartAsync(token).ConfigureAwait(false);
                }

                await pendingSubscription().ConfigureAwait(false);
            }
            catch
            {
                // ignored: no live messages
            }
        }

        public async Task UnsubscribeAsync(string groupId)
        {
            // Cleared first so the Closed handler does not restart the connection being stopped.
            isConnectionRequested = false;
            tokenSource?.Cancel();

            // With no connection yet, or one already stopped, there is nothing to send; the
            // cleared flag and the cancellation above still take effect.
            if (connection == null || connection.State == HubConnectionState.Disconnected)
            {
                return;
            }

            try
            {
                // Sent without a token, because the source was just cancelled.
                await connection.SendCoreAsync("Unsubscribe", new object[] { groupId }).ConfigureAwait(false);
                await connection.StopAsync().ConfigureAwait(false);
            }
            catch
            {
                // ignored
            }
        }

        private async Task CreateConnection()
        {
            await createLock.WaitAsync().ConfigureAwait(false);

            try
            {
                // Checked inside the lock, so concurrent first calls build only one connection;
                // later calls reuse it together with its handlers.
                if (connection != null)
                {
                    return;
                }

                // The token is read once; the provider hands back this same value for every later
                // start, including restarts from Closed.
                var sessionToken = await authSettings.GetAccessToken().ConfigureAwait(false);

                connection = new HubConnectionBuilder()
                    .WithUrl(hubUri, options => options.AccessTokenProvider = () => Task.FromResult(sessionToken))
                    .Build();

                // Each push carries the JSON event and its group id; no filtering is done, so
                // every push reaches MessageUpdates.
                connection.On<string, string>("ReceiveMessage", (data, groupId) => {
                    var eventModel = JsonConvert.DeserializeObject<FeedEventModel>(data, serializerSettings);
                    messageSubject.OnNext(new GroupMessage { GroupId = groupId, FeedEventModel = eventModel });
                });

                // Restarts after a one-second pause while a subscription is still requested.
                connection.Closed += async error => {
                    if (!isConnectionRequested)
                    {
                        return;
                    }

                    await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);
                    // This restart runs without a cancellation token; pendingSubscription then
                    // uses the token from the latest SubscribeAsync.
                    await connection.StartAsync().ConfigureAwait(false);
                    await pendingSubscription().ConfigureAwait(false);
                };
            }
            finally
            {
                createLock.Release();
            }
        }
    }

    public class GroupMessage
    {
        public string GroupId { get; set; }
        public FeedEventModel FeedEventModel { get; set; }
    }
}
