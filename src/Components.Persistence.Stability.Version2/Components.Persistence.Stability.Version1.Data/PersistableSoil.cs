/*
 * One soil: id, name and code, volumetric weights and shear strength model types above and below
 * the phreatic level, and cohesion, friction angle and dilatancy, each paired with a stochastic
 * parameter.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoil
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public double VolumetricWeightAbovePhreaticLevel { get; set; }
        public double VolumetricWeightBelowPhreaticLevel { get; set; }
        /// <summary>
        /// Not nullable, so an unset model type reads as C2MethodTestWithCTest, the enum's zero
        /// value.
        /// </summary>
        public PersistableShearStrengthModelType ShearStrengthModelTypeAbovePhreaticLevel { get; set; }
        public PersistableShearStrengthModelType ShearStrengthModelTypeBelowPhreaticLevel { get; set; }
        public double Cohesion { get; set; }
        public PersistableStochasticParameter CohesionStochasticParameter { get; set; }
        public double FrictionAngle { get; set; }
        public PersistableStochasticParameter FrictionAngleStochasticParameter { get; set; }
        public double Dilatancy { get; set; }
        public PersistableStochasticParameter DilatancyStochasticParameter { get; set; }
    }
}
