/*
 * Holds one stage's soil-to-layer assignments under its own Id, which
 * PersistableStage.SoilLayersId names; each migration call creates a new Id.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilLayerCollection : MetaInfo
    {
        public string Id { get; set; }
        public IEnumerable<PersistableSoilLayer> SoilLayers { get; set; }
    }
}
