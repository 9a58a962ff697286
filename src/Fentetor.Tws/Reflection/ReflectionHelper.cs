using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Fentetor.Tws.Reflection
{
    /// <summary>
    /// Primitives de réflexion.
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// Obtient le membre sélectionné par une expression telle que <c>e =&gt; e.Membre</c>.
        /// </summary>
        /// <param name="expression">Expression sélectionnant le membre.</param>
        /// <returns>Le membre sélectionné.</returns>
        /// <exception cref="ArgumentException">L'expression ne sélectionne pas un membre.</exception>
        public static MemberInfo GetMember(LambdaExpression expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            var body = expression.Body;
            // An expression typed to return object wraps a value-type member in a Convert node, so
            // unwrapping one such node lets e => e.Id resolve to Id.
            if (body is UnaryExpression unary && body.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }

            // Method calls, constants, and more than one nested conversion all end here.
            if (!(body is MemberExpression member))
            {
                throw new ArgumentException($"L'expression {expression} ne sélectionne pas un membre.", nameof(expression));
            }

            return member.Member;
        }

        /// <summary>
        /// Indique si le type est un <see cref="Nullable{T}"/>.
        /// </summary>
        /// <param name="type">Type à examiner.</param>
        /// <returns><c>vrai</c> pour un type <see cref="Nullable{T}"/>.</returns>
        public static bool IsNullableType(Type type)
        {
            // Only a closed Nullable<T> has an underlying type; reference types and plain value
            // types give false.
            return Nullable.GetUnderlyingType(type) != null;
        }

        /// <summary>
        /// Obtient le type sous-jacent d'un <see cref="Nullable{T}"/>, ou le type lui-même.
        /// </summary>
        /// <param name="type">Type à examiner.</param>
        /// <returns>Le type non nullable.</returns>
        public static Type GetNonNullableType(Type type)
        {
            return Nullable.GetUnderlyingType(type) ?? type;
        }
    }
}
