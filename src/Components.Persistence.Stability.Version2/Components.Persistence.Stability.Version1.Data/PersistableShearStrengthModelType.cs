/*
 * Two shear strength models; the first is value 0 and therefore the default.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public enum PersistableShearStrengthModelType
    {
        C2MethodTestWithCTest,
        ModifiedC2MethodWithCTest
    }
}
