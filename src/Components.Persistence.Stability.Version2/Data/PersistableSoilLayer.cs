/*
 * Assigns a soil, by SoilId, to a layer, by LayerId; migration translates only the layer id.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilLayer
    {
        public string LayerId { get; set; }
        public string SoilId { get; set; }
    }
}
