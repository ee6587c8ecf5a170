/*
 * Flag bits for channel one and channel two; ALL is 0x03, both bits combined.
 */
using System;

namespace MileNix
{
    [Flags]
    public enum CHFlag
    {
        Ch1 = 0x01,
        Ch2 = 0x02,
        ALL = 0x03,
    }
}
