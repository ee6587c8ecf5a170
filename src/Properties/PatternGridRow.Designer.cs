namespace MileNix.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class PatternGridRow {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PatternGridRow() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MileNix.Properties.PatternGridRow", typeof(PatternGridRow).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AlarmBasic {
            get {
                return ResourceManager.GetString("AlarmBasic", resourceCulture);
            }
        }
        
        internal static string AlarmExtension {
            get {
                return ResourceManager.GetString("AlarmExtension", resourceCulture);
            }
        }
        
        internal static string EndOutput1 {
            get {
                return ResourceManager.GetString("EndOutput1", resourceCulture);
            }
        }
        
        internal static string EndOutput2 {
            get {
                return ResourceManager.GetString("EndOutput2", resourceCulture);
            }
        }
        
        internal static string GradientM {
            get {
                return ResourceManager.GetString("GradientM", resourceCulture);
            }
        }
        
        internal static string GradientS {
            get {
                return ResourceManager.GetString("GradientS", resourceCulture);
            }
        }
        
        internal static string LatencyAlarm {
            get {
                return ResourceManager.GetString("LatencyAlarm", resourceCulture);
            }
        }
        
        internal static string MassFlowSV {
            get {
                return ResourceManager.GetString("MassFlowSV", resourceCulture);
            }
        }
        
        internal static string MVLimit1 {
            get {
                return ResourceManager.GetString("MVLimit1", resourceCulture);
            }
        }
        
        internal static string MVLimit2 {
            get {
                return ResourceManager.GetString("MVLimit2", resourceCulture);
            }
        }
        
        internal static string MVScale1 {
            get {
                return ResourceManager.GetString("MVScale1", resourceCulture);
            }
        }
        
        internal static string MVScale2 {
            get {
                return ResourceManager.GetString("MVScale2", resourceCulture);
            }
        }
        
        internal static string MVVariationLimit1 {
            get {
                return ResourceManager.GetString("MVVariationLimit1", resourceCulture);
            }
        }
        
        internal static string MVVariationLimit2 {
            get {
                return ResourceManager.GetString("MVVariationLimit2", resourceCulture);
            }
        }
        
        internal static string PatternMethod {
            get {
                return ResourceManager.GetString("PatternMethod", resourceCulture);
            }
        }
        
        internal static string PatternNo {
            get {
                return ResourceManager.GetString("PatternNo", resourceCulture);
            }
        }
        
        internal static string PatternRepeat {
            get {
                return ResourceManager.GetString("PatternRepeat", resourceCulture);
            }
        }
        
        internal static string PID1 {
            get {
                return ResourceManager.GetString("PID1", resourceCulture);
            }
        }
        
        internal static string PID2 {
            get {
                return ResourceManager.GetString("PID2", resourceCulture);
            }
        }
        
        internal static string ResetSV {
            get {
                return ResourceManager.GetString("ResetSV", resourceCulture);
            }
        }
        
        internal static string SensorCorrection1 {
            get {
                return ResourceManager.GetString("SensorCorrection1", resourceCulture);
            }
        }
        
        internal static string SensorCorrection2 {
            get {
                return ResourceManager.GetString("SensorCorrection2", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StepAmount {
            get {
                return ResourceManager.GetString("StepAmount", resourceCulture);
            }
        }
        
        internal static string StepRepeat {
            get {
                return ResourceManager.GetString("StepRepeat", resourceCulture);
            }
        }
        
        internal static string SV {
            get {
                return ResourceManager.GetString("SV", resourceCulture);
            }
        }
        
        internal static string TemperatureCompensation {
            get {
                return ResourceManager.GetString("TemperatureCompensation", resourceCulture);
            }
        }
        
        internal static string TimeHM {
            get {
                return ResourceManager.GetString("TimeHM", resourceCulture);
            }
        }
        
        internal static string TimeMS {
            get {
                return ResourceManager.GetString("TimeMS", resourceCulture);
            }
        }
        
        internal static string TransmissionSVNum {
            get {
                return ResourceManager.GetString("TransmissionSVNum", resourceCulture);
            }
        }
        
        internal static string TS1 {
            get {
                return ResourceManager.GetString("TS1", resourceCulture);
            }
        }
        
        internal static string TS10 {
            get {
                return ResourceManager.GetString("TS10", resourceCulture);
            }
        }
        
        internal static string TS11 {
            get {
                return ResourceManager.GetString("TS11", resourceCulture);
            }
        }
        
        internal static string TS12 {
            get {
                return ResourceManager.GetString("TS12", resourceCulture);
            }
        }
        
        internal static string TS13 {
            get {
                return ResourceManager.GetString("TS13", resourceCulture);
            }
        }
        
        internal static string TS14 {
            get {
                return ResourceManager.GetString("TS14", resourceCulture);
            }
        }
        
        internal static string TS15 {
            get {
                return ResourceManager.GetString("TS15", resourceCulture);
            }
        }
        
        internal static string TS16 {
            get {
                return ResourceManager.GetString("TS16", resourceCulture);
            }
        }
        
        internal static string TS17 {
            get {
                return ResourceManager.GetString("TS17", resourceCulture);
            }
        }
        
        internal static string TS18 {
            get {
                return ResourceManager.GetString("TS18", resourceCulture);
            }
        }
        
        internal static string TS19 {
            get {
                return ResourceManager.GetString("TS19", resourceCulture);
            }
        }
        
        internal static string TS2 {
            get {
                return ResourceManager.GetString("TS2", resourceCulture);
            }
        }
        
        internal static string TS20 {
            get {
                return ResourceManager.GetString("TS20", resourceCulture);
            }
        }
        
        internal static string TS21 {
            get {
                return ResourceManager.GetString("TS21", resourceCulture);
            }
        }
        
        internal static string TS22 {
            get {
                return ResourceManager.GetString("TS22", resourceCulture);
            }
        }
        
        internal static string TS23 {
            get {
                return ResourceManager.GetString("TS23", resourceCulture);
            }
        }
        
        internal static string TS24 {
            get {
                return ResourceManager.GetString("TS24", resourceCulture);
            }
        }
        
        internal static string TS25 {
            get {
                return ResourceManager.GetString("TS25", resourceCulture);
            }
        }
        
        internal static string TS26 {
            get {
                return ResourceManager.GetString("TS26", resourceCulture);
            }
        }
        
        internal static string TS27 {
            get {
                return ResourceManager.GetString("TS27", resourceCulture);
            }
        }
        
        internal static string TS28 {
            get {
                return ResourceManager.GetString("TS28", resourceCulture);
            }
        }
        
        internal static string TS3 {
            get {
                return ResourceManager.GetString("TS3", resourceCulture);
            }
        }
        
        internal static string TS4 {
            get {
                return ResourceManager.GetString("TS4", resourceCulture);
            }
        }
        
        internal static string TS5 {
            get {
                return ResourceManager.GetString("TS5", resourceCulture);
            }
        }
        
        internal static string TS6 {
            get {
                return ResourceManager.GetString("TS6", resourceCulture);
            }
        }
        
        internal static string TS7 {
            get {
                return ResourceManager.GetString("TS7", resourceCulture);
            }
        }
        
        internal static string TS8 {
            get {
                return ResourceManager.GetString("TS8", resourceCulture);
            }
        }
        
        internal static string TS9 {
            get {
                return ResourceManager.GetString("TS9", resourceCulture);
            }
        }
    }
}
