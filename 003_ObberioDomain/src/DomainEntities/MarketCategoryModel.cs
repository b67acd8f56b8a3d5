namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// A category that groups markets within one execution provider.
    /// </summary>
    public class MarketCategoryModel
    {
        public string MarketCategoryId { get; set; }
        public string Name { get; set; }
        public string ExecutionProvider { get; set; }
        public bool HasChildren { get; set; }
        /// <summary>
        /// Null where the provider has no subcategories.
        /// </summary>
        public System.Collections.Generic.List<MarketCategoryModel> Subcategories { get; set; }
    }
}
