/*
 * Describes one device model: its DeviceType, whether it has second input and output channels,
 * whether it is a servo model, and the control and pattern file extensions. Every file name and
 * search pattern here is built on each read from DeviceType and those extensions, so changing an
 * extension changes all of them. ExtensionOfDeviceType.GetDeviceInfo fills these values per model.
 */
namespace MileNix
{
    public class DeviceInfo
    {
        /// <summary>
        /// Extensions start empty, so until they are set the derived names end in a bare dot; for
        /// example, ControlSerchPatettern returns "*.".
        /// </summary>
        public DeviceInfo()
        {
            DeviceType = DeviceType.DP1000G;
            HasInputCh2 = false;
            HasOutputCh2 = false;
            ControlExt = string.Empty;
            PatternExt = string.Empty;
            Servo = false;
        }
        public DeviceType DeviceType { get; set; }
        public bool HasInputCh2 { get; set; }
        public bool HasOutputCh2 { get; set; }
        public string ControlExt { get; set; }
        public string PatternExt { get; set; }
        public string ControlSerchPatettern { get { return "*." + ControlExt; } }
        public string PatternSerchPatettern { get { return "*." + PatternExt; } }
        public bool Servo { get; set; }

        public string ControlTemplate 
        {
            get { return ControlExt + ".xlsx"; }
        }

        public string PatternTemplate
        {
            get { return PatternExt + ".xlsx"; }
        }

        /// <summary>
        /// A composite format for string.Format: with index 7 and PatternExt "dp1" it gives
        /// "ALL_PAT_007.dp1". D3 pads to at least three digits but never truncates.
        /// </summary>
        public string PatternFileNameFormat
        {
            get { return "ALL_PAT_{0:D3}." + PatternExt; }
        }

        public string InitializeControlFileName 
        { 
            get
            {
                // Starts from the DP1000G name, so that model and any type not matched below share
                // it. Each later if overrides it; for example, DP2000GServo with ControlExt "ds2"
                // yields "DP2000G-sb-ini.ds2".
                string deviceText = "DP1000G";

                if (DeviceType == DeviceType.DP1000GServo)
                {
                    deviceText = "DP1000G-sb";
                }

                if (DeviceType == DeviceType.DP2000G)
                {
                    deviceText = "DP2000G";
                }

                if (DeviceType == DeviceType.DP2000GServo)
                {
                    deviceText = "DP2000G-sb";
                }

                if (DeviceType == DeviceType.DP3000G)
                {
                    deviceText = "DP3000G";
                }

                return string.Format("{0}-ini.{1}", deviceText, ControlExt); 
            }
        }

        public string InitializePatternFileName
        {
            get 
            {
                // Chooses the model name the same way as InitializeControlFileName, but ends with
                // PatternExt; for example, DP3000G with "dp3" gives "DP3000G-ini.dp3".
                string deviceText = "DP1000G";

                if (DeviceType == DeviceType.DP1000GServo)
                {
                    deviceText = "DP1000G-sb";
                }

                if (DeviceType == DeviceType.DP2000G)
                {
                    deviceText = "DP2000G";
                }

                if (DeviceType == DeviceType.DP2000GServo)
                {
                    deviceText = "DP2000G-sb";
                }

                if (DeviceType == DeviceType.DP3000G)
                {
                    deviceText = "DP3000G";
                }

                return string.Format("{0}-ini.{1}", deviceText, PatternExt); 
            }
        }
    }
}
