/*
 * Names task states with explicit integer values; the numbering skips 1, 4 and 6.
 */
namespace Scm.Common.Web
{
    public enum ScmTaskStatus
    {
        Created = 0,
        WaitingToRun = 2,
        Running = 3,
        RanToCompletion = 5,
        Faulted = 7
    }
}
