using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public static class RequestParams
    {
        /// <summary>
        /// One named parameter of a web service call: the name the service reads and the value sent
        /// under it.
        /// </summary>
        public static KeyValuePair<string, object> Define(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }
    }
}
