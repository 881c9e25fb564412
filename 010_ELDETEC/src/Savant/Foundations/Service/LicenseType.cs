/*
 * Plain numbered license levels, not flags: All is 5, not a combination of the others.
 */
namespace ELDETEC.Savant.Foundations.Service
{
    public enum LicenseType
    {
        None = 0,
        Sollalor = 1,
        SollalorBip = 2,
        SollalorReadonly = 3,
        SollalorBipReadonly = 4,
        All = 5
    }
}
