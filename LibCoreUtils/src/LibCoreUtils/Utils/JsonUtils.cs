using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace LibCoreUtils.Utils
{
    /// <summary>
    /// JSON text to and from objects (Newtonsoft.Json). A text that does not decode gives the
    /// type's default (null for classes) instead of an exception.
    /// </summary>
    public class JsonUtils
    {
        /// <summary>
        /// With ignoreNull, members whose value is null are left out of the text.
        /// </summary>
        public static string Encode(object obj, bool ignoreNull = false)
        {
            var settings = new JsonSerializerSettings();
            if (ignoreNull)
            {
                settings.NullValueHandling = NullValueHandling.Ignore;
            }
            return JsonConvert.SerializeObject(obj, settings);
        }

        public static T DecodeObj<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception e)
            {
                Log.L.error("JsonUtils", "DecodeObj {0} failed: {1}", typeof(T).Name, e.Message);
                return default(T);
            }
        }

        public static Task<T> DecodeObjAsync<T>(string json)
        {
            return Task.Run(() => DecodeObj<T>(json));
        }
    }
}
