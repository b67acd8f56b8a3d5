/*
 * Kinds of group-chat event message. The last two lines add alias names that share earlier values;
 * for example, DateChange equals Date (7).
 */
namespace Obberio.Domain.Enums
{
    public enum EnuEventMsgType
    {
        Null = -2147483648,
        LeftGroup = 1,
        AddMember,
        BecomeAdmin,
        CreateGroup,
        UpdatedIcon,
        AdminRemovedMember,
        Date,
        NewMessages,
        MoreNewMessages,
        None = 0,
        /// <summary>
        /// Custom restarts counting at 10, so GroupChanged through BACKTOMSG take the values 11 to
        /// 15.
        /// </summary>
        Custom = 10,
        GroupChanged,
        LastMessageRead,
        OldestChatMsgReached,
        NEWMSG,
        BACKTOMSG,
        Left = LeftGroup, Added = AddMember, BecameAdmin = BecomeAdmin, GroupCreated = CreateGroup,
        ChangedGroupIcon = UpdatedIcon, Removed = AdminRemovedMember, DateChange = Date,
    }
}
