using System;
using System.Reactive.Subjects;

namespace Obberio.UI.Core.StreamRecorders
{
    /// <summary>
    /// Tells the screens which groups' stored messages changed.
    /// </summary>
    public class GroupsUpdateListener : IGroupsUpdateListener
    {
        private readonly Subject<string[]> groupsUpdated = new Subject<string[]>();

        public IObservable<string[]> GroupsUpdated => groupsUpdated;

        public void Trigger(string[] groupIds)
        {
            groupsUpdated.OnNext(groupIds);
        }
    }
}
