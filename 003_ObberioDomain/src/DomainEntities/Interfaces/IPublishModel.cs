namespace Obberio.Domain.DomainEntities.Interfaces
{
	/// <summary>
	/// Marks a model that can be published to a group.
	/// </summary>
	public interface IPublishModel
	{
	}
}
