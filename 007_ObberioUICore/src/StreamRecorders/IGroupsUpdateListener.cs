/*
 * Declares an observable of arrays of updated group ids, and a Trigger that pushes such an array.
 */
using System;

namespace Obberio.UI.Core.StreamRecorders
{
    public interface IGroupsUpdateListener
    {
        IObservable<string[]> GroupsUpdated { get; }

        void Trigger(string[] groupIds);
    }
}
