/*
 * Names five power or session actions, numbered one to five.
 */
using System;

namespace NorraTra.Applications.AutoShutDown.Classes
{
    public enum Action
    {
        ShutDown = 1,
        Restart = 2,
        StandBy = 3,
        Hibernate = 4,
        LogOff = 5,
    }
}
