/*
 * Match indexes {Unknown, Blue, Red} by teamType's integer value; values outside 0–2 throw.
 */
using Scm.Common.XwMaster;

namespace Scm.Common.GameParameter
{
    public static class _TeamType
    {
        public static TeamType Match(this TeamType teamType)
        {
            return new TeamType[] { TeamType.Unknown, TeamType.Blue, TeamType.Red }[(int)teamType];
        }
    }
}
