/*
 * Base view model for any chat list entry: it holds the IChatItem behind the entry and raises a
 * change notification only when a different item is assigned.
 */
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public abstract class BaseChatViewModel : BaseViewModel
    {
        private IChatItem _chatItem;
        public IChatItem ChatItem
        {
            get => _chatItem;
            set
            {
                if (Equals(_chatItem, value))
                {
                    return;
                }

                _chatItem = value;
                OnPropertyChanged();
            }
        }
    }
}
