/*
 * Field-only attribute holding the DeviceType values given to its constructor; calling it with no
 * arguments stores an empty array.
 */
using System;

namespace MileNix
{
    [AttributeUsage(AttributeTargets.Field)]
    public class DeviceTypeAttribute : Attribute
    {
        public DeviceType[] Devices
        {
            get;
            private set;
        }

        public DeviceTypeAttribute(params DeviceType[] devices)
        {
            this.Devices = devices;
        }
    }
}
