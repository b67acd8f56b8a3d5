/*
 * A queryable that holds only a provider and an expression tree. LINQ operators applied to it
 * build larger trees through the provider, and enumeration hands the whole tree to the provider's
 * Execute. Nothing runs until enumeration, and each enumeration calls Execute again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Obberio.UI.Shared.Services.Contacts
{
    [Android.Runtime.Preserve(AllMembers = true)]
    internal class Query<T> : IOrderedQueryable<T>
    {
        readonly IQueryProvider provider;
        readonly Expression expression;

        public Query(IQueryProvider provider)
        {
            this.provider = provider;
            // For a root query, the tree's leaf is a constant node holding this query itself.
            this.expression = Expression.Constant(this);
        }

        /// <summary>
        /// Used for derived queries, where the expression is the tree the provider built on top of
        /// an earlier one.
        /// </summary>
        public Query(IQueryProvider provider, Expression expression)
        {
            this.provider = provider;
            this.expression = expression;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // The provider's result is cast to IEnumerable<T>, and a null result is enumerated as
            // an empty sequence.
            var result = (IEnumerable<T>)provider.Execute(expression);
            if (result == null)
                result = Enumerable.Empty<T>();
            return result.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return expression; }
        }

        public IQueryProvider Provider
        {
            get { return provider; }
        }
    }
}
