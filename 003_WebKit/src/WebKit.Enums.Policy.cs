/*
 * Kinds of decision that decide-policy handlers read as DecisionType.
 */
namespace WebKit
{
    public enum PolicyDecisionType
    {
        NavigationAction = 0,
        NewWindowAction = 1,
        Response = 2
    }
}
