/*
 * Thin wrappers over JsonConvert that use default settings apart from the optional null filter.
 */
using Newtonsoft.Json;

namespace Client.Comm
{
    /// <summary>
    /// JSON 序列化/反序列化（Newtonsoft.Json）
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 对象转 JSON；isFilterNull 为 true 时不输出值为 null 的字段。
        /// </summary>
        public static string ObjectToJson(object jsonObject, bool isFilterNull = true)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            if (isFilterNull)
            {
                settings.NullValueHandling = NullValueHandling.Ignore;
            }
            return JsonConvert.SerializeObject(jsonObject, settings);
        }

        /// <summary>
        /// Called as an extension on string. The JSON text null yields default(T), and malformed
        /// text makes JsonConvert throw.
        /// </summary>
        public static T JsonToObject<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
