/*
 * Starts and stops live updates per group and exposes the messages as one observable.
 */
using System;
using System.Threading.Tasks;

namespace Obberio.UI.Views.Activity.Groups.Chat;

public interface IMessageStream
{
    Task Subscribe(string groupId);

    Task Unsubscribe(string groupId);

    IObservable<GroupMessage> MessageUpdates { get; }
}
