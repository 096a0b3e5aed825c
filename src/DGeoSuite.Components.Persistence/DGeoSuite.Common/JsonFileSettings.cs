using Newtonsoft.Json;

namespace DGeoSuite.Common
{
    /// <summary>
    /// The serializer settings with which every file is written and read.
    /// </summary>
    public class JsonFileSettings : JsonSerializerSettings
    {
    }
}
