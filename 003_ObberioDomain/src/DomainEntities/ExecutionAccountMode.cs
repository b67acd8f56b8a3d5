namespace Obberio.Domain.DomainEntities
{
	/// <summary>
	/// Demo or real account
	/// </summary>
	public enum ExecutionAccountMode
    {
	    /// <summary>
	    /// A demo account
	    /// </summary>
        Demo,

	    /// <summary>
	    /// A live account
	    /// </summary>
        Live,

        /// <summary>
        /// A live account, as the UI names it
        /// </summary>
        Real = Live
    }
}
