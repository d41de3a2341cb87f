using System;
using System.Linq.Expressions;

namespace DocuBoard.WPF
{
    /// <summary>
    /// Names of the members of T, read from expressions (TypeOf&lt;T&gt;.Property(x => x.Name)).
    /// </summary>
    public static class TypeOf<T>
    {
        public static string Property<TProperty>(Expression<Func<T, TProperty>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }
    }
}
