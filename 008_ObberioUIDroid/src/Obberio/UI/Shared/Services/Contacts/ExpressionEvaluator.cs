/*
 * Partially evaluates an expression tree. The nominator marks the subtrees the predicate accepts,
 * and the inner visitor replaces each outermost marked subtree with a constant holding its
 * computed value. The default predicate treats every node that is not a parameter as computable,
 * so only the parts that depend on lambda parameters stay symbolic.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Obberio.UI.Shared.Services.Contacts
{
    [Android.Runtime.Preserve(AllMembers = true)]
    internal static class ExpressionEvaluator
    {
        public static Expression Evaluate(Expression expression, Func<Expression, bool> predicate)
        {
            return new SubtreeEvaluator(new EvaluationNominator(predicate).Nominate(expression)).Visit(expression);
        }
        public static Expression Evaluate(Expression expression)
        {
            return Evaluate(expression, e => e.NodeType != ExpressionType.Parameter);
        }

        class SubtreeEvaluator : ExpressionVisitor
        {
            readonly HashSet<Expression> candidate;
            public SubtreeEvaluator(HashSet<Expression> candidate)
            {
                this.candidate = candidate;
            }

            public override Expression Visit(Expression expression)
            {
                if (expression == null)
                {
                    return null;
                }

                // A match returns without visiting the node's children, so only the outermost
                // nominated node of a subtree is compiled.
                if (candidate.Contains(expression))
                {
                    return EvaluateCandidate(expression);
                }

                return base.Visit(expression);
            }

            private Expression EvaluateCandidate(Expression expression)
            {
                // Constants are already values, so they are returned as they are and not compiled.
                if (expression.NodeType == ExpressionType.Constant)
                {
                    return expression;
                }
                // The subtree is wrapped in a parameterless lambda, then compiled and invoked
                // once. The result becomes a constant of the node's own type; for example, a read
                // of a captured variable becomes that variable's current value.
                var lambda = Expression.Lambda(expression);
                var fn = lambda.Compile();
                return Expression.Constant(fn.DynamicInvoke(null), expression.Type);
            }
        }
    }
}
