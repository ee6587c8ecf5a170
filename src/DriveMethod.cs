/*
 * Drive source choices numbered 0 to 3: Key, Ext, Com and Slave.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum DriveMethod
    {
        Key = 0,
        Ext,
        Com,
        Slave,
    }
}
