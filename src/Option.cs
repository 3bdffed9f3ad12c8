/*
 * Defines two choices, At and After, numbered from one.
 */
namespace NorraTra.Applications.AutoShutDown.Classes
{
    public enum Option
    {
        At = 1,
        After = 2,
    }
}
