/*
 * Converts the old soil collection into the new one, soil by soil, and returns it instead of
 * adding it to the temporary model; a null collection gives null and a null soil list stays null.
 */
using Components.Persistence.Stability.Version2.Data;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    internal static class SoilMigrator
    {
        public static PersistableSoilCollection MigrateSoils(Version1.PersistableSoilCollection oldSoils)
        {
            // Ids, names, codes, weights and the plain cohesion, friction angle and dilatancy
            // values are copied as they are, so soil ids in layers and correlations still match.
            // Shear strength types and stochastic parameters go through MigrationHelpers, and both
            // levels receive the same friction angle and dilatancy because the old soil has one of
            // each; only the old model type differs between the two levels.
            return oldSoils == null ? null : new PersistableSoilCollection
            {
                Soils = oldSoils.Soils?.Select(s => new PersistableSoil
                {
                    Id = s.Id,
                    Name = s.Name,
                    Code = s.Code,
                    VolumetricWeightAbovePhreaticLevel = s.VolumetricWeightAbovePhreaticLevel,
                    VolumetricWeightBelowPhreaticLevel = s.VolumetricWeightBelowPhreaticLevel,
                    ShearStrengthModelTypeAbovePhreaticLevel = MigrationHelpers.FetchShearStrengthModelType(s.ShearStrengthModelTypeAbovePhreaticLevel, s.FrictionAngle, s.Dilatancy),
                    ShearStrengthModelTypeBelowPhreaticLevel = MigrationHelpers.FetchShearStrengthModelType(s.ShearStrengthModelTypeBelowPhreaticLevel, s.FrictionAngle, s.Dilatancy),
                    Cohesion = s.Cohesion,
                    CohesionStochasticParameter = MigrationHelpers.CreateStochasticParameter(s.CohesionStochasticParameter),
                    FrictionAngle = s.FrictionAngle,
                    FrictionAngleStochasticParameter = MigrationHelpers.CreateStochasticParameter(s.FrictionAngleStochasticParameter),
                    Dilatancy = s.Dilatancy,
                    DilatancyStochasticParameter = MigrationHelpers.CreateStochasticParameter(s.DilatancyStochasticParameter)
                }).ToArray()
            };
        }
    }
}
