using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public static class ConvertData
    {
        /// <summary>
        /// Turns the items of a web service answer (typed objects or JSON tokens) into a list of T;
        /// null gives an empty list.
        /// </summary>
        public static List<T> ObjectArrayToObjectList<T>(object data)
        {
            var list = new List<T>();
            if (data == null)
            {
                return list;
            }

            foreach (var item in (IEnumerable)data)
            {
                if (item is T typed)
                {
                    list.Add(typed);
                }
                else if (item != null)
                {
                    list.Add(JToken.FromObject(item).ToObject<T>());
                }
            }

            return list;
        }
    }
}
