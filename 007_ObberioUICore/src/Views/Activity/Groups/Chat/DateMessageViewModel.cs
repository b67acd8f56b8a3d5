/*
 * Date row view model that formats a DateTime once, at construction, into the string its view
 * binds to.
 */
using System;
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public class DateMessageViewModel : BaseChatViewModel
    {
        private string date;
        public string Date
        {
            get => date;
            private set
            {
                // The setter is private, so the text stays fixed after construction; ordinal
                // comparison skips culture rules.
                if (string.Equals(date, value, StringComparison.Ordinal)) return; 
                date = value; 
                OnPropertyChanged(); 
            }
        }

        public DateMessageViewModel(DateTime date)
        {
            Date = date.ToDisplayDate();
        }
    }
}
