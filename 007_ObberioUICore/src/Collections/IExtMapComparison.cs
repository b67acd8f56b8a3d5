/*
 * Declares a delegate comparing a view-model item with a model item and returning an int.
 */
namespace Obberio.UI.Core.Collections
{
    public delegate int Comparison<TViewModel, TModel>(TViewModel target, TModel source);
}
