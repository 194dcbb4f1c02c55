/*
 * Builds a query string by joining key=value pairs with & in dictionary enumeration order behind a
 * leading ?, for example ?a=1&b=2. Keys and values are inserted without URL encoding, and an empty
 * dictionary gives "?".
 */
using System.Collections.Generic;
using System.Linq;

namespace LibCoreUtils.Utils
{
    public class HttpUtils
    {
        public static string BuildQuerystring(IDictionary<string, string> querystringParams)
        {
            List<string> paramList = new List<string>();
            foreach (KeyValuePair<string, string> pair in querystringParams)
            {
                paramList.Add(pair.Key + "=" + pair.Value);
            }
            return "?" + string.Join("&", paramList);
        }
    }
}
