/*
 * Extension methods on DeviceType: a localized display name, a DeviceInfo built per model,
 * predicates that group the models into series and servo variants, and short code prefixes. The
 * predicates and GetDeviceInfo state the same model facts separately: the DP2000G models have
 * second channels, the two Servo types are servo models, and DP3000G is its own series. A new
 * model therefore has to be added to each switch and predicate that should cover it.
 */
namespace MileNix
{
    public static class ExtensionOfDeviceType
    {
        public static string GetDisplayText(this DeviceType source)
        {
            // The member name is the resource key, and an absent or empty resource string falls
            // back to that name.
            string text = Properties.DeviceType.ResourceManager.GetString(source.ToString());
            if (string.IsNullOrEmpty(text))
            {
                return source.ToString();
            }
            return text;
        }

        public static DeviceInfo GetDeviceInfo(this DeviceType source)
        {
            // All fields are first set to the DP1000G profile: no second channels, ds1/dp1 and no
            // servo. Each case overrides only what differs, and a type with no case keeps this
            // profile.
            DeviceInfo info = new DeviceInfo();
            info.DeviceType = source;
            info.HasInputCh2 = false;
            info.HasOutputCh2 = false;
            info.ControlExt = "ds1";
            info.PatternExt = "dp1";
            info.Servo = false;

            switch (source)
            {
                case DeviceType.DP1000G:
                    break;
                case DeviceType.DP1000GServo:
                    info.Servo = true;
                    break;
                case DeviceType.DP2000G:
                    info.HasInputCh2 = true;
                    info.HasOutputCh2 = true;
                    info.ControlExt = "ds2";
                    info.PatternExt = "dp2";
                    break;
                case DeviceType.DP2000GServo:
                    info.HasInputCh2 = true;
                    info.HasOutputCh2 = true;
                    info.ControlExt = "ds2";
                    info.PatternExt = "dp2";
                    info.Servo = true;
                    break;
                // DP3000G changes only the extensions to ds3/dp3 and, like DP1000G, has no second
                // channels and no servo.
                case DeviceType.DP3000G:
                    info.ControlExt = "ds3";
                    info.PatternExt = "dp3";
                    break;
            }

            return info;
        }

        /// <summary>
        /// DP1000Gサーボ？
        /// </summary>
        /// <param name="source">機種</param>
        /// <returns>偽:他機種 真：DP1000Gサーボ</returns>
        public static bool IsDP1000GServo(this DeviceType source)
        {
            // Compares against DP1000GServo alone, so DP2000GServo returns false.
            if (source != DeviceType.DP1000GServo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// サーボ機能が付いているか？
        /// </summary>
        /// <param name="source">機種</param>
        /// <returns>偽:サーボなし 真:サーボあり</returns>
        public static bool IsServo(this DeviceType source)
        {
            // Only the two servo models return true; DP3000G and the plain models return false.
            if (source != DeviceType.DP1000GServo
                && source != DeviceType.DP2000GServo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DP1000G?
        /// </summary>
        /// <param name="source">機種</param>
        /// <returns>DP1000Gシリーズである</returns>
        public static bool IsDP1000GSeries(this DeviceType source)
        {
            if (source != DeviceType.DP1000G
                && source != DeviceType.DP1000GServo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DP2000G?
        /// </summary>
        /// <param name="source">機種</param>
        /// <returns>DP2000Gシリーズである</returns>
        public static bool IsDP2000GSeries(this DeviceType source)
        {
            if (source != DeviceType.DP2000G
                && source != DeviceType.DP2000GServo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 機種の判定
        /// </summary>
        public static bool IsDP2000G(this DeviceType source)
        {
            if (source != DeviceType.DP2000G)
            {
                return false;
            }
            return true;
        }

        public static bool IsDP2000GServo(this DeviceType source)
        {
            if (source != DeviceType.DP2000GServo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The DP3000G series is the single DP3000G type.
        /// </summary>
        public static bool IsDP3000GSeries(this DeviceType source)
        {
            if (source != DeviceType.DP3000G)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 定義ファイルなどで使用される機器の短いコード頭番号を取得する
        /// </summary>
        public static string ToShortTypeCodeBasic(this DeviceType source)
        {
            // Servo and plain variants share one three-character prefix; for example, DP2000GServo
            // gives "DP2". Any unlisted type yields an empty string.
            switch (source)
            {
                case DeviceType.DP1000G: return "DP1";
                case DeviceType.DP1000GServo: return "DP1";
                case DeviceType.DP2000G: return "DP2";
                case DeviceType.DP2000GServo: return "DP2";
                case DeviceType.DP3000G: return "DP3";
                default: return string.Empty;
            }
        }

        public static string ToDefaultShortTypeCode(this DeviceType source)
        {
            // Works like ToShortTypeCodeBasic but returns four characters; for example,
            // DP1000GServo gives "DP10". Unlisted types again yield an empty string.
            switch (source)
            {
                case DeviceType.DP1000G: return "DP10";
                case DeviceType.DP1000GServo: return "DP10";
                case DeviceType.DP2000G: return "DP20";
                case DeviceType.DP2000GServo: return "DP20";
                case DeviceType.DP3000G: return "DP30";
                default: return string.Empty;
            }
        }
    }
}
