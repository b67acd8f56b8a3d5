using System;

namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// One trading session of a market on a day of the week.
    /// </summary>
    public class MarketHoursModel
    {
        public DayOfWeek Day { get; set; }

        public TimeOnly Start { get; set; }

        public TimeOnly End { get; set; }
    }
}
