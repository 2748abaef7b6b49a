using Newtonsoft.Json;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to serialize and deserialize object
    /// </summary>
    public class JSON
    {
        /// <summary>
        /// Deserialize string to object
        /// </summary>
        /// <typeparam name="DataType">TYpe of object resulting</typeparam>
        /// <param name="source">JSON string</param>
        /// <returns>The deserialized object</returns>
        public static DataType Deserialize<DataType>(string source)
        {
            // Uses Json.NET default settings, so property names match without regard to case.
            return JsonConvert.DeserializeObject<DataType>(source);
        }

        /// <summary>
        /// Serialize object to string
        /// </summary>
        /// <param name="obj">The object to be serialized</param>
        /// <returns>A JSON string</returns>
        public static string Serialize(object obj)
        {
            // Uses default settings: no indentation, and null properties are written as null.
            return JsonConvert.SerializeObject(obj);
        }
    }
}
