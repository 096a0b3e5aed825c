/*
 * An identified set of layer-to-soil pairs; the sequence is null until assigned.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoilLayerCollection
    {
        public string Id { get; set; }
        public IEnumerable<PersistableSoilLayer> SoilLayers { get; set; }
    }
}
