/*
 * A soil nail: location, direction, spacing, length, diameters, critical angle, pull force,
 * plastic moment and bending stiffness, with optional facing, lateral stress and shear stress
 * behaviour. Its Key is an int, unlike the string Ids used elsewhere.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableNail
    {
        public int Key { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistablePoint Location { get; set; }
        public double Direction { get; set; }
        public double HorizontalSpacing { get; set; }
        public double Length { get; set; }
        public double Diameter { get; set; }
        public double GroutDiameter { get; set; }
        public double CriticalAngle { get; set; }
        public double MaxPullForce { get; set; }
        public double PlasticMoment { get; set; }
        public double BendingStiffness { get; set; }
        public bool UseFacing { get; set; }
        public bool UseLateralStress { get; set; }
        public bool UseShearStress { get; set; }
        /// <summary>
        /// Both distance tables are kept even when UseLateralStress or UseShearStress is false.
        /// </summary>
        public IEnumerable<PersistableStressAtDistance> LateralStresses { get; set; }
        public IEnumerable<PersistableStressAtDistance> ShearStresses { get; set; }
    }
}
