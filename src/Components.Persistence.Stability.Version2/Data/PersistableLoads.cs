/*
 * Loads under one Id: layer, uniform and line load lists, trees, and a single earthquake. The
 * three load lists are IList and can be edited in place, while trees are only enumerable.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableLoads : MetaInfo
    {
        public string Id { get; set; }
        public IList<PersistableLayerLoad> LayerLoads { get; set; }
        public IList<PersistableUniformLoad> UniformLoads { get; set; }
        public IList<PersistableLineLoad> LineLoads { get; set; }
        public IEnumerable<PersistableTree> Trees { get; set; }
        public PersistableEarthquake Earthquake { get; set; }
    }
}
