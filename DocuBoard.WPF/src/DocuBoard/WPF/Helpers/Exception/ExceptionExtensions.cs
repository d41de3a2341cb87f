using System.Linq;

namespace DocuBoard.WPF.Helpers.Exception
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception itself when it is a T, else the first T among its inner exceptions (an
        /// aggregate exception's inner exceptions included), else null.
        /// </summary>
        public static T GetException<T>(this System.Exception exception) where T : System.Exception
        {
            switch (exception)
            {
                case null:
                    return null;
                case T found:
                    return found;
                case System.AggregateException aggregateException:
                    return aggregateException.InnerExceptions.Select(x => x.GetException<T>()).FirstOrDefault(x => x != null);
                default:
                    return exception.InnerException.GetException<T>();
            }
        }
    }
}
