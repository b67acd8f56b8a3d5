/*
 * An event message that also carries a DeUserCompact in Object, alongside the inherited Sender.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeEventMsgHasObject : DeEventMsg
    {
        public DeUserCompact Object { set; get; }
    }
}
