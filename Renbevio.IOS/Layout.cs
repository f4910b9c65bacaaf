using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using UIKit;

namespace Renbevio.IOS
{
    public static class Layout
    {
        /// <summary>
        /// Collects bool comparisons whose left side is a member, to be used as layout constraints.
        /// </summary>
        private static void FindConstraints(Expression expr, System.Collections.Generic.List<BinaryExpression> constraintExprs)
        {
            var beforeCount = 0;
            if (constraintExprs != null)
                beforeCount = constraintExprs.Count;
            var constraint = expr as BinaryExpression;
            if (constraint != null && constraint.Type == typeof(bool) && constraint.Left is MemberExpression)
            {
                var member = constraint.Left as MemberExpression;
                // Left sides already of type IntPtr are kept unchanged.
                if (member.Type == typeof(IntPtr))
                {
                    constraintExprs = constraintExprs ?? new System.Collections.Generic.List<BinaryExpression>();
                    constraintExprs.Add(constraint);
                }
                else
                {
                    // Other members are rewritten as a comparison of their UIView Handle with
                    // IntPtr.Zero, keeping the original operator.
                    var newConstraint = Expression.MakeBinary(constraint.NodeType, Expression.MakeMemberAccess(member, typeof(UIView).GetProperty("Handle")), Expression.Constant(IntPtr.Zero, typeof(IntPtr)), constraint.IsLiftedToNull, constraint.Method);
                    // A list created here is not visible to the caller, so a null list in yields
                    // nothing back.
                    constraintExprs = constraintExprs ?? new System.Collections.Generic.List<BinaryExpression>();
                    constraintExprs.Add(newConstraint);
                }
            }
            // Once this node added a constraint, its children are not searched.
            if (constraintExprs != null && beforeCount != constraintExprs.Count) return;
            //recursive search
            if (expr is LambdaExpression) FindConstraints((expr as LambdaExpression).Body, constraintExprs);
            if (expr is BinaryExpression) FindConstraints((expr as BinaryExpression).Left, constraintExprs);
            if (expr is BinaryExpression) FindConstraints((expr as BinaryExpression).Right, constraintExprs);
        }
    }
}
