/*
 * Keeps one SignalR connection to the group hub and exposes its messages as an observable stream.
 * Subscribe creates the connection under a lock if it does not exist yet, starts it, then runs a
 * stored callback that sends Subscribe for the group and emits a message carrying only the group
 * id. Incoming ReceiveMessage payloads are deserialized from JSON and pushed on the same subject.
 * The stored callback and the request flag are shared with the Closed handler, which reconnects
 * and resubscribes until Unsubscribe clears the flag.
 */
using System.Reactive.Subjects;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR.Client;
using Obberio.Infrastructure;
using Obberio.UI.Models;

namespace Obberio.UI.Views.Activity.Groups.Chat;

public class MessageStream(IAuthSettings authSettings, IApiClientConfig apiClientConfig) : IMessageStream
{
    /// <summary>
    /// Static, so connection creation is serialized across all instances. The null check inside the
    /// lock keeps concurrent calls from building two connections for one instance.
    /// </summary>
    private static readonly SemaphoreSlim createLock = new(1, 1);
    private readonly IAuthSettings authSettings = authSettings;
    private readonly Uri hubUri = new Uri(apiClientConfig.GetUri(), "groupHub");

    /// <summary>
    /// Set by Subscribe and cleared by Unsubscribe or a failed attempt. While it is true, a second
    /// Subscribe returns at once and the Closed handler keeps reconnecting.
    /// </summary>
    private bool isConnectionRequested;
    private HubConnection connection;
    private CancellationTokenSource tokenSource = new();
    /// <summary>
    /// Replaced on each subscribe attempt. The Closed handler reruns the latest one after
    /// reconnecting, so the group is subscribed again on the new connection.
    /// </summary>
    private Func<HubConnection, Task> pendingSubscription;
    private Subject<GroupMessage> messageSubject = new();

    public IObservable<GroupMessage> MessageUpdates => messageSubject;

    public async Task Subscribe(string groupId)
    {
        if (isConnectionRequested)
        {
            return;
        }

        isConnectionRequested = true;
        await InternalSubscribe(groupId).ConfigureAwait(false);
    }

    public async Task Unsubscribe(string groupId)
    {
        isConnectionRequested = false;
        // Cancels the token of the current attempt, which stops a start or a subscribe send that
        // is still in flight.
        tokenSource?.Cancel();

        if (connection is null || connection.State == HubConnectionState.Disconnected)
        {
            return;
        }

        try
        {
            await connection.SendCoreAsync("Unsubscribe", [groupId]).ConfigureAwait(false);
            await connection.StopAsync().ConfigureAwait(false);
        }
        catch
        {
            // ignored
        }
    }

    private async Task InternalSubscribe(string groupId)
    {
        tokenSource = new CancellationTokenSource();
        var token = tokenSource.Token;

        // Sends the hub Subscribe call, then emits a GroupMessage with no FeedEventModel, so
        // observers see a message holding only the group id once the call has completed.
        pendingSubscription = async conn =>
        {
            await connection.SendCoreAsync("Subscribe", [groupId], token).ConfigureAwait(false);

            var groupMessage = new GroupMessage { GroupId = groupId};
            messageSubject.OnNext(groupMessage);
        };

        try
        {
            if (connection is null)
            {
                await CreateConnection().ConfigureAwait(false);
            }

            // An existing connection may already be connecting or connected; only a disconnected
            // one is started here.
            if (connection.State == HubConnectionState.Disconnected)
            {
                await connection.StartAsync(token).ConfigureAwait(false);
            }

            await pendingSubscription(connection).ConfigureAwait(false);
        }
        catch
        {
            // Cleared so a later Subscribe call can try again.
            isConnectionRequested = false;
        }
    }

    private async Task CreateConnection()
    {
        await createLock.WaitAsync().ConfigureAwait(false);

        try
        {
            if (connection is not null)
            {
                return;
            }

            // The token is read on every start and reconnect, so a refreshed value is sent.
            connection = new HubConnectionBuilder().WithUrl(hubUri, options =>
                {
                    options.AccessTokenProvider = async () => await authSettings.GetAccessToken().ConfigureAwait(false);
                })
                .Build();

            // The payload arrives as a JSON string plus a group id. It is deserialized into
            // FeedEventModel before being pushed to observers.
            connection.On<string, string>("ReceiveMessage", (data, groupId) =>
            {
                var eventModel = JsonSerializer.Deserialize<FeedEventModel>(data);
                var groupMessage = new GroupMessage { GroupId = groupId, FeedEventModel = eventModel };

                messageSubject.OnNext(groupMessage);
            });

            // Fires on every close; restarts only while a subscription is still requested, after a
            // one-second pause, and keeps trying until it succeeds or the subscription is dropped.
            connection.Closed += async error =>
            {
                while (isConnectionRequested)
                {
                    await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);

                    try
                    {
                        if (connection.State == HubConnectionState.Disconnected)
                        {
                            await connection.StartAsync().ConfigureAwait(false);
                        }

                        await pendingSubscription(connection).ConfigureAwait(false);
                        return;
                    }
                    catch
                    {
                        // retried after the next pause
                    }
                }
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
