using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Runs one WQL query on a connected scope and converts each returned object with the given
    /// converter; objects the converter returns null for are left out.
    /// </summary>
    public class ManagementObjectSearcherHelper<T>
    {
        private readonly ManagementScope _scope;
        private readonly string _query;
        private readonly Func<ManagementBaseObject, CancellationToken, T> _converter;

        public ManagementObjectSearcherHelper(ManagementScope scope, string query, Func<ManagementBaseObject, CancellationToken, T> converter)
        {
            _scope = scope ?? throw new ArgumentNullException(nameof(scope));
            _query = query ?? throw new ArgumentNullException(nameof(query));
            _converter = converter ?? throw new ArgumentNullException(nameof(converter));
        }

        /// <summary>
        /// Stops converting once <paramref name="token"/> is cancelled and returns what was converted
        /// so far; the callers check the token afterwards.
        /// </summary>
        public IList<T> Get(CancellationToken token)
        {
            var result = new List<T>();
            using (var searcher = new ManagementObjectSearcher(_scope, new ObjectQuery(_query)))
            using (ManagementObjectCollection collection = searcher.Get())
            {
                foreach (ManagementBaseObject item in collection)
                {
                    using (item)
                    {
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }
                        T converted = _converter(item, token);
                        if (converted != null)
                        {
                            result.Add(converted);
                        }
                    }
                }
            }
            return result;
        }
    }
}
