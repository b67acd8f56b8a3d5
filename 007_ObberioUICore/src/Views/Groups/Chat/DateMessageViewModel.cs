/*
 * A chat entry that carries only a date as display text. The constructor formats the given
 * DateTime once through ToDisplayDate, and the resulting string cannot be changed from outside
 * afterwards.
 */
using Obberio.UI.Core.Extensions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public class DateMessageViewModel : BaseChatViewModel
    {
        private string _date;
        public string Date
        {
            get => _date;
            // Only this class can assign the date, so after construction the text stays fixed for
            // the entry's lifetime.
            private set
            {
                if (string.Equals(_date, value))
                {
                    return;
                }

                _date = value;
                OnPropertyChanged();
            }
        }

        public DateMessageViewModel(DateTime date)
        {
            Date = date.ToDisplayDate();
        }
    }
}
