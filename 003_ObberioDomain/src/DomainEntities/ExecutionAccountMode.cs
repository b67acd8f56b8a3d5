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
        Live
    }
}
