/*
 * Abstract base for chat view models: holds one chat item and notifies bindings only when it
 * changes.
 */
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
	public abstract class BaseChatViewModel : BaseViewModel
	{
        private IChatItem chatItem;
		public IChatItem ChatItem
		{ 
			get => chatItem;
			set
			{
			    // Static Equals handles null on either side.
			    if (Equals(chatItem, value)) return; 
                chatItem = value; 
                OnPropertyChanged(); 
            } 
		} 
    }
}
