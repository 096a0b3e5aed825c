/*
 * Stores the display color of the soil named by SoilId; the Color is written and read through
 * JsonColorConverter.
 */
using System.Drawing;
using DGeoSuite.Components.Persistence;
using Newtonsoft.Json;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilVisualization
    {
        public string SoilId { get; set; }

        [JsonConverter(typeof(JsonColorConverter))]
        public Color Color { get; set; }
    }
}
