/*
 * Deserializes a UTF-8 JSON string into a data-contract type. Empty input and any read or cast
 * failure become default(T), so callers check for null or zero instead of catching.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// JSON解析
    /// </summary>
    public static class JsonExplain
    {
        /// <summary>
        /// JSON转换为对象，内容为空或无法解析时返回默认值
        /// </summary>
        public static T JsonConvertToObject<T>(string json)
        {
            try
            {
                if (string.IsNullOrEmpty(json))
                {
                    // For example, an empty string read as int gives 0, and read as a class gives
                    // null.
                    return default(T);
                }
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(ms);
                }
            }
            catch
            {
                return default(T);
            }
        }
    }
}
