/*
 * Holds three on/off group filters, whether any is on, and a count of how many are on.
 */
namespace Obberio.Domain.DomainEntities
{
    public class GroupFilters
    {
        private int numberOfFiltersApplied;

        public bool TradesOnly { get; set; }

        public bool CommentsOnly { get; set; }

        public bool AdminsOnly { get; set; }

        /// <summary>
        /// Computed on every read, so it always reflects the current flags.
        /// </summary>
        public bool IsApplied => TradesOnly || CommentsOnly || AdminsOnly;

        /// <summary>
        /// The getter returns the count stored by the last assignment and does not recount, so
        /// assign any value after changing flags to refresh it.
        /// </summary>
        public int NumberOfFiltersApplied
        {
            // The assigned value is ignored: the setter resets to zero and adds one per true flag,
            // e.g. TradesOnly and AdminsOnly set gives 2.
            get => numberOfFiltersApplied; set
            {
                numberOfFiltersApplied = 0;

                if (TradesOnly)
                {
                    numberOfFiltersApplied++;
                }

                if (CommentsOnly)
                {
                    numberOfFiltersApplied++;
                }

                if (AdminsOnly)
                {
                    numberOfFiltersApplied++;
                }
            }
        }
    }
}
