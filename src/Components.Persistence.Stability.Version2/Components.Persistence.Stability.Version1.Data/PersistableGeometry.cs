/*
 * One geometry id with its layers; the layer list starts empty and is never null.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableGeometry
    {
        public string Id { get; set; }
        public List<PersistableLayer> Layers { get; } = new List<PersistableLayer>();
    }
}
