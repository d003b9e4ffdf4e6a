/*
 * Plain data holder with six strings for shoulder, elbow, wrist and three palm points.
 */
namespace UmamusumePlayermodels
{
    internal class ArmMap
    {
        internal string shoulder;
        internal string elbow;
        internal string wrist;
        internal string palmMiddle;
        internal string palmIndex;
        internal string palmPinky;
    }
}
