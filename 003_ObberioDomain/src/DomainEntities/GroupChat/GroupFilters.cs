namespace Obberio.Domain.DomainEntities.GroupChat
{
    /// <summary>
    /// Message filters for a group chat.
    /// </summary>
    public class GroupFilters
    {
        private int numberOfFiltersApplied;

        public bool TradesOnly { get; set; }

        public bool CommentsOnly { get; set; }

        public bool AdminsOnly { get; set; }

        /// <summary>
        /// True when at least one filter is on.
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

            // The value assigned is ignored. Each assignment adds one for every filter that is
            // currently on, on top of the stored count.
            set
            {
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
