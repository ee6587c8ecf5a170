/*
 * Field-only attribute holding the SensorType values given to its constructor; calling it with no
 * arguments stores an empty array.
 */
using System;

namespace MileNix
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SensorTypeAttribute : Attribute
    {
        public SensorType[] Sensors
        {
            get;
            private set;
        }

        public SensorTypeAttribute(params SensorType[] sensors)
        {
            this.Sensors = sensors;
        }
    }
}
