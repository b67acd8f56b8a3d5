/*
 * A plain, mutable pair of a category label and its decimal amount.
 */
namespace Obberio.UI.Views.Profile
{
    public class CategoryItemViewModel
    {
        public string Category { get; set; }

        public decimal Value { get; set; }
    }
}
