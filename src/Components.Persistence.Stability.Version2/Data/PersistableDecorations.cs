/*
 * Decorations under one Id: editable lists of excavations and elevations.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableDecorations : MetaInfo
    {
        public string Id { get; set; }
        /// <summary>
        /// IList rather than IEnumerable lets a reader add or remove entries in place.
        /// </summary>
        public IList<PersistableExcavation> Excavations { get; set; }
        public IList<PersistableElevations> Elevations { get; set; }
    }
}
