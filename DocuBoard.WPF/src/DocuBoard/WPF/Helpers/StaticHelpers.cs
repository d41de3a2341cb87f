using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace DocuBoard.WPF.Helpers
{
    public static class StaticHelpers
    {
        public static class BindingHelpers
        {
            /// <summary>
            /// The binding path of a property expression, e.g. x => x.Device.Name gives "Device.Name".
            /// </summary>
            public static string GeneratePropertyName<T>(Expression<Func<T, object>> property)
            {
                var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
                var names = new List<string>();
                for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
                    names.Insert(0, member.Member.Name);
                return string.Join(".", names);
            }
        }
    }
}
