/*
 * Alarm codes where the high hex digit groups a kind and the low digit picks Max (0) or Min (1),
 * e.g. DeviationMin = 0x21; LoopErr, Fail, LatencyAlarm and End have only the Max-style 0.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum AlarmType
    {
        AbsoluteMax = 0x10,
        AbsoluteMin = 0x11,
        DeviationMax = 0x20,
        DeviationMin = 0x21,
        AbsDevMax = 0x30,
        AbsDevMin = 0x31,
        PVChangeMax = 0x40,
        PVChangeMin = 0x41,
        SVMax = 0x50,
        SVMin = 0x51,
        MVMax = 0x60,
        MVMin = 0x61,
        LoopErr = 0x70,
        Fail = 0x80,
        LatencyAlarm = 0x90,
        End = 0xA0
    }
}
