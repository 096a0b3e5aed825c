/*
 * Two shear strength model names; slices store a shear strength model as a string, not as this
 * enum.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public enum PersistableShearStrengthModelType
    {
        C2MethodTestWithCTest,
        ModifiedC2MethodWithCTest
    }
}
