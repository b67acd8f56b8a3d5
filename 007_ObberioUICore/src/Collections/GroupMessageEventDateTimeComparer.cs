/*
 * Sorts chat view models newest first by client sending time, comparing b against a to reverse the
 * order; a missing time becomes DateTime.MinValue and so sorts last.
 */
using Obberio.UI.Core.Views.Groups.Chat;
using System;
using System.Collections.Generic;

namespace Obberio.UI.Core.Collections
{
    public class GroupMessageEventDateTimeComparer : IComparer<BaseChatViewModel>
    {
        public int Compare(BaseChatViewModel a, BaseChatViewModel b)
        {
            var aDate = a.ChatItem.ClientMsgSendingDateTimeUtc.GetValueOrDefault();
            var bDate = b.ChatItem.ClientMsgSendingDateTimeUtc.GetValueOrDefault();

            return DateTime.Compare(bDate, aDate);
        }
    }
}
