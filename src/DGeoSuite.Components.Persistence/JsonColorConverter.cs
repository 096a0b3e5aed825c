using System;
using System.Drawing;
using System.Globalization;
using Newtonsoft.Json;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// Json converter class for a Color. Converts to a HEX notation.
    /// </summary>
    public class JsonColorConverter : JsonConverter
    {
        /// <summary>
        /// Writes value in ARGB format.
        /// </summary>
        /// <param name="writer">The json writer.</param>
        /// <param name="value">The object value.</param>
        /// <param name="serializer">Serializer.</param>
        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            if (value == null)
            {
                return;
            }
            var color = (Color) value;
            // Alpha comes first. Example: opaque red (A 255, R 255, G 0, B 0) is written as
            // "#FFFF0000".
            writer.WriteValue($"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}");
        }

        /// <summary>
        /// Reads from value.
        /// </summary>
        /// <param name="reader">The json reader containing the value to read.</param>
        /// <param name="objectType">The object type.</param>
        /// <param name="existingValue">The existing value.</param>
        /// <param name="serializer">The serializer.</param>
        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue,
            JsonSerializer serializer)
        {
            if (reader?.Value == null)
            {
                return null;
            }
            string value = Convert.ToString(reader.Value)!;
            // Eight hex digits fill all 32 bits, so "FFFF0000" parses to -65536, which FromArgb
            // reads back as alpha 255 and red 255. A six-digit value such as "#FF0000" has no
            // alpha byte and gives alpha 0.
            return Color.FromArgb(Int32.Parse(value.Replace("#", ""), NumberStyles.HexNumber));
        }

        /// <summary>
        /// Determines whether this instance can convert the specified object type.
        /// </summary>
        /// <param name="objectType">The object type.</param>
        public override bool CanConvert(Type objectType)
        {
            return typeof(Color) == objectType;
        }
    }
}
