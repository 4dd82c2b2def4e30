/*
 * Overall states: three severity levels plus two trial states.
 */
namespace IAStorCommon
{
    public enum SystemState { Ok, Warning, Error, TrialExpired, TrialEnabled }
}
