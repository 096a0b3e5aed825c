/*
 * One slice of a slip plane result. It holds the slice's four corners, width, arc length and
 * angles, its weight, and the pore pressures, stresses and quake stresses acting on it. It also
 * holds the strength inputs and the strength values reported back.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSlice
    {
        public double ArcLength { get; set; }
        public double BottomAngle { get; set; }
        /// <summary>
        /// Corners are non-nullable structs, so a corner that is never set reads as (0, 0).
        /// </summary>
        public PersistablePoint BottomLeft { get; set; }
        public PersistablePoint BottomRight { get; set; }
        public PersistablePoint TopLeft { get; set; }
        public PersistablePoint TopRight { get; set; }
        /// <summary>
        /// Input and output strength values are stored apart, for example CohesionInput next to
        /// CohesionOutput and PhiInput next to PhiOutput, so both survive a round trip.
        /// </summary>
        public double CohesionInput { get; set; }
        public double DegreeOfConsolidationLoadPorePressure { get; set; }
        public double DegreeOfConsolidationPorePressure { get; set; }
        public double EffectiveStress { get; set; }
        public double HorizontalPorePressure { get; set; }
        public double HorizontalSoilQuakeStress { get; set; }
        public double HydrostaticPorePressure { get; set; }
        public string Label { get; set; }
        public double LoadStress { get; set; }
        public double MInput { get; set; }
        public double NormalStress { get; set; }
        public double Ocr { get; set; }
        public double PhiInput { get; set; }
        public double PiezometricPorePressure { get; set; }
        public double Pop { get; set; }
        public double OutputShearStress { get; set; }
        public double SInput { get; set; }
        public double SurfacePorePressure { get; set; }
        public double TopAngle { get; set; }
        public double TotalPorePressure { get; set; }
        public double TotalStress { get; set; }
        public double VerticalPorePressure { get; set; }
        public double VerticalSoilQuakeStress { get; set; }
        public double WaterQuakeStress { get; set; }
        public double Weight { get; set; }
        public double Width { get; set; }
        public double YieldStress { get; set; }
        public double CohesionOutput { get; set; }
        public double DilatancyInput { get; set; }
        public double PhiOutput { get; set; }
        public double SuOutput { get; set; }
        public double UpliftFactor { get; set; }
        /// <summary>
        /// Kept as free text rather than the PersistableShearStrengthModelType enum, so any value
        /// is stored without checking.
        /// </summary>
        public string ShearStrengthModelType { get; set; }
    }
}
