/*
 * Holds three independent chat filter switches and derives from them whether any filter is on and
 * how many are.
 */
namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class GroupFilters
    {
        /// <summary>
        /// Changed only by the NumberOfFiltersApplied setter, so the getter returns the count from
        /// the last assignment and not the live count.
        /// </summary>
        private int numberOfFiltersApplied;

        public bool TradesOnly { get; set; }

        public bool CommentsOnly { get; set; }

        public bool AdminsOnly { get; set; }

        /// <summary>
        /// True when at least one switch is on; it is computed on every read, unlike
        /// NumberOfFiltersApplied.
        /// </summary>
        public bool IsApplied
        {
            get
            {
                return this.TradesOnly || this.CommentsOnly || this.AdminsOnly;
            }
        }

        public int NumberOfFiltersApplied
        {
            get
            {
                return this.numberOfFiltersApplied;
            }

            // The value assigned is ignored. Each assignment recounts the filters that are
            // currently on.
            set
            {
                // For example, with TradesOnly and AdminsOnly on and CommentsOnly off, the count
                // ends at 2.
                this.numberOfFiltersApplied = 0;

                if (this.TradesOnly)
                {
                    this.numberOfFiltersApplied++;
                }

                if (this.CommentsOnly)
                {
                    this.numberOfFiltersApplied++;
                }

                if (this.AdminsOnly)
                {
                    this.numberOfFiltersApplied++;
                }
            }
        }
    }
}
