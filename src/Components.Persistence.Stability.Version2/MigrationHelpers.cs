using System;
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version1.Data;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Class containing helper methods for migrating persistable objects from version 1 to version 2.
    /// </summary>
    public static class MigrationHelpers
    {
        /// <summary>
        /// Two doubles closer than this count as equal. For example, 30.00005 and 30 differ by
        /// 0.00005, which is below 0.0001, so they are equal.
        /// </summary>
        private const double tolerance = 0.0001; // Tolerance for floating point comparison

        /// <summary>
        /// Creates a new <see cref="Data.PersistableCircle"/> from a given <see cref="Data.PersistableCircle"/>.
        /// </summary>
        /// <param name="circle">The <see cref="PersistableCircle"/> to migrate.</param>
        /// <returns>The newly created <see cref="Data.PersistableCircle"/>.</returns>
        public static Data.PersistableCircle CreateCircle(Version1.Data.PersistableCircle circle)
        {
            // A null circle stays null. A non-null circle needs a non-null Center, because
            // CreatePoint reads X and Z without a null check.
            return circle == null ? null : new Data.PersistableCircle
            {
                Center = CreatePoint(circle.Center),
                Radius = circle.Radius
            };
        }

        /// <summary>
        /// Creates a collection of new <see cref="Data.PersistablePoint"/>s from a collection of <see cref="PersistablePoint"/>s.
        /// </summary>
        /// <param name="points">The <see cref="PersistablePoint"/>s to migrate.</param>
        /// <returns>The newly created <see cref="Data.PersistablePoint"/>s.</returns>
        public static IList<Data.PersistablePoint> CreatePoints(IEnumerable<PersistablePoint> points)
        {
            // Null input gives null, not an empty list. ToArray copies the points now, so later
            // changes to the source list are not seen, and a null element throws here.
            return points?.Select(CreatePoint).ToArray();
        }

        /// <summary>
        /// Creates a new <see cref="Data.PersistablePoint"/> from a <see cref="Version1.Data.PersistablePoint"/>.
        /// </summary>
        /// <param name="point">The <see cref="Version1.Data.PersistablePoint"/> to migrate.</param>
        /// <returns>The newly created <see cref="Data.PersistablePoint"/>.</returns>
        public static Data.PersistablePoint CreatePoint(Version1.Data.PersistablePoint point)
        {
            // Copies X and Z only. A null point throws NullReferenceException.
            return new Data.PersistablePoint(point.X, point.Z);
        }

        /// <summary>
        /// Creates a new <see cref="Data.PersistableStochasticParameter"/> from a <see cref="PersistableStochasticParameter"/>.
        /// </summary>
        /// <param name="stochasticParameter">The <see cref="PersistableStochasticParameter"/> to migrate.</param>
        /// <returns>The newly created <see cref="Data.PersistableStochasticParameter"/>.</returns>
        public static Data.PersistableStochasticParameter CreateStochasticParameter(Version1.Data.PersistableStochasticParameter stochasticParameter)
        {
            // A null parameter stays null. Otherwise all three values are copied unchanged.
            return stochasticParameter == null
                       ? null
                       : new Data.PersistableStochasticParameter
                       {
                           IsProbabilistic = stochasticParameter.IsProbabilistic,
                           Mean = stochasticParameter.Mean,
                           StandardDeviation = stochasticParameter.StandardDeviation
                       };
        }

        /// <summary>
        /// Fetches the <see cref="Data.PersistableShearStrengthModelType"/> based on the obsolete <paramref name="shearStrengthModelType"/>
        /// and the frictionAngle and dilatancy of a <see cref="Data.PersistableTransformedCohesiveLayer"/>. In version 1 of the persistence
        /// format, a modified C2 method could be used, in the newer version (version 2), that was changed to c2: if the frictionAngle and
        /// dilatancy were not equal, the shearStrengthModelType is corrected here.
        /// </summary>
        /// <param name="shearStrengthModelType">The obsolete <see cref="Version1.Data.PersistableShearStrengthModelType"/> to be migrated.</param>
        /// <param name="frictionAngle">The frictionAngle of a <see cref="Data.PersistableTransformedCohesiveLayer"/>.</param>
        /// <param name="dilatancy">The dilatancy of a <see cref="Data.PersistableTransformedCohesiveLayer"/>.</param>
        /// <returns>The newly created <see cref="Data.PersistableShearStrengthModelType"/>.</returns>
        public static Data.PersistableShearStrengthModelType FetchShearStrengthModelType(Version1.Data.PersistableShearStrengthModelType shearStrengthModelType,
                                                                                         double frictionAngle,
                                                                                         double dilatancy)
        {
            // Uses the tolerance rather than ==, so angles that differ only by rounding count as
            // equal. For example, 25 and 25.00003 are equal, but 25 and 25.001 are not.
            bool dilatancyEqualsFrictionAngle = Math.Abs(frictionAngle - dilatancy) < tolerance;
            // This is the only version 1 value that can be remapped.
            bool usingModifiedC2 = shearStrengthModelType == Version1.Data.PersistableShearStrengthModelType.ModifiedC2MethodWithCTest;

            // Only ModifiedC2 with differing angles becomes C2MethodTestWithCTest. Every other
            // value is cast by number, so the two enums must keep matching underlying values.
            // ModifiedC2 with equal angles also keeps its number.
            return usingModifiedC2 && !dilatancyEqualsFrictionAngle
                       ? Data.PersistableShearStrengthModelType.C2MethodTestWithCTest
                       : (Data.PersistableShearStrengthModelType) shearStrengthModelType;
        }
    }
}
