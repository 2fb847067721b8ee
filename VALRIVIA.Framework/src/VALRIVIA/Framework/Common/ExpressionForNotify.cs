using System;
using System.Linq.Expressions;

namespace VALRIVIA.Framework.Common
{
	/// <summary>
	/// Gives the name of a property from a lambda, for comparing with PropertyChanged names.
	/// </summary>
	public static class ExpressionForNotify
	{
		public static string ToName<T>(Expression<Func<T, object>> expression)
		{
			Expression body = expression.Body;
			// Value-type properties are boxed, which wraps the member access in a Convert node.
			var unary = body as UnaryExpression;
			if (unary != null && unary.NodeType == ExpressionType.Convert)
			{
				body = unary.Operand;
			}
			return ((MemberExpression)body).Member.Name;
		}
	}
}
