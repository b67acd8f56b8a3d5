/*
 * Walks an expression tree bottom-up and collects every node that the predicate accepts and whose
 * whole subtree is also accepted. These are the nodes that can be computed before the query runs.
 * The collected set is later matched by node instance.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Obberio.UI.Shared.Services.Contacts
{
    [Android.Runtime.Preserve(AllMembers = true)]
    internal class EvaluationNominator : ExpressionVisitor
    {
        readonly Func<Expression, bool> predicate;
        bool cannotBeEvaluated;
        HashSet<Expression> candidates;

        internal EvaluationNominator(Func<Expression, bool> predicate)
        {
            if (predicate == null)
                throw new ArgumentNullException("predicate");

            this.predicate = predicate;
        }

        public HashSet<Expression> Nominate(Expression expression)
        {
            // The set and the failure flag are fields, so each Nominate call starts a fresh set
            // and only one call should run at a time.
            candidates = new HashSet<Expression>();
            Visit(expression);
            return candidates;
        }

        public override Expression Visit(Expression expression)
        {
            if (expression == null)
                return (null);

            // The flag is saved and then reset, so each node sees only its own children's result.
            // OR-ing the saved value back passes any failure up to the parent. For example, in x +
            // 1 with parameter x, x sets the flag, 1 is nominated, and the addition is not.
            bool saveCannotBeEvaluated = cannotBeEvaluated;
            cannotBeEvaluated = false;
            base.Visit(expression);

            if (!cannotBeEvaluated)
            {
                if (predicate(expression))
                    candidates.Add(expression);
                else
                    cannotBeEvaluated = true;
            }

            cannotBeEvaluated |= saveCannotBeEvaluated;

            return expression;
        }
    }
}
