namespace MileNix.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class InputRange
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal InputRange()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("MileNix.Properties.InputRange", typeof(InputRange).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Text(string key)
        {
            return ResourceManager.GetString(key, resourceCulture);
        }

        internal static string B { get { return Text("B"); } }
        internal static string CR_AuFe { get { return Text("CR_AuFe"); } }
        internal static string E1 { get { return Text("E1"); } }
        internal static string E2 { get { return Text("E2"); } }
        internal static string E3 { get { return Text("E3"); } }
        internal static string E4 { get { return Text("E4"); } }
        internal static string J1 { get { return Text("J1"); } }
        internal static string J2 { get { return Text("J2"); } }
        internal static string J3 { get { return Text("J3"); } }
        internal static string J4 { get { return Text("J4"); } }
        internal static string JPt100orm1W3 { get { return Text("JPt100orm1W3"); } }
        internal static string JPt100orm1W4 { get { return Text("JPt100orm1W4"); } }
        internal static string JPt100orm2W3 { get { return Text("JPt100orm2W3"); } }
        internal static string JPt100orm2W4 { get { return Text("JPt100orm2W4"); } }
        internal static string JPt100orm3W3 { get { return Text("JPt100orm3W3"); } }
        internal static string JPt100orm3W4 { get { return Text("JPt100orm3W4"); } }
        internal static string JPt100orm4W3 { get { return Text("JPt100orm4W3"); } }
        internal static string JPt100orm4W4 { get { return Text("JPt100orm4W4"); } }
        internal static string JPt100orm5W3 { get { return Text("JPt100orm5W3"); } }
        internal static string JPt100orm5W4 { get { return Text("JPt100orm5W4"); } }
        internal static string K1 { get { return Text("K1"); } }
        internal static string K2 { get { return Text("K2"); } }
        internal static string K3 { get { return Text("K3"); } }
        internal static string L { get { return Text("L"); } }
        internal static string N { get { return Text("N"); } }
        internal static string Ni_NiMo { get { return Text("Ni_NiMo"); } }
        internal static string NiMo_Ni { get { return Text("NiMo_Ni"); } }
        internal static string Platinel1 { get { return Text("Platinel1"); } }
        internal static string Platinel2 { get { return Text("Platinel2"); } }
        internal static string Platinel2_1 { get { return Text("Platinel2_1"); } }
        internal static string Platinel2_2 { get { return Text("Platinel2_2"); } }
        internal static string PlusMinus100mV { get { return Text("PlusMinus100mV"); } }
        internal static string PlusMinus100mVUSER1 { get { return Text("PlusMinus100mVUSER1"); } }
        internal static string PlusMinus100mVUSER2 { get { return Text("PlusMinus100mVUSER2"); } }
        internal static string PlusMinus10mV { get { return Text("PlusMinus10mV"); } }
        internal static string PlusMinus10mVUSER1 { get { return Text("PlusMinus10mVUSER1"); } }
        internal static string PlusMinus10mVUSER2 { get { return Text("PlusMinus10mVUSER2"); } }
        internal static string PlusMinus10V { get { return Text("PlusMinus10V"); } }
        internal static string PlusMinus10VUSER1 { get { return Text("PlusMinus10VUSER1"); } }
        internal static string PlusMinus10VUSER2 { get { return Text("PlusMinus10VUSER2"); } }
        internal static string PlusMinus20mV { get { return Text("PlusMinus20mV"); } }
        internal static string PlusMinus20mVUSER1 { get { return Text("PlusMinus20mVUSER1"); } }
        internal static string PlusMinus20mVUSER2 { get { return Text("PlusMinus20mVUSER2"); } }
        internal static string PlusMinus50mV { get { return Text("PlusMinus50mV"); } }
        internal static string PlusMinus50mVUSER1 { get { return Text("PlusMinus50mVUSER1"); } }
        internal static string PlusMinus50mVUSER2 { get { return Text("PlusMinus50mVUSER2"); } }
        internal static string PlusMinus5V { get { return Text("PlusMinus5V"); } }
        internal static string PlusMinus5VUSER1 { get { return Text("PlusMinus5VUSER1"); } }
        internal static string PlusMinus5VUSER2 { get { return Text("PlusMinus5VUSER2"); } }
        internal static string PR20_40 { get { return Text("PR20_40"); } }
        internal static string PR5_20 { get { return Text("PR5_20"); } }
        internal static string Pt_CoW3 { get { return Text("Pt_CoW3"); } }
        internal static string Pt_CoW4 { get { return Text("Pt_CoW4"); } }
        internal static string Pt100orm1W3 { get { return Text("Pt100orm1W3"); } }
        internal static string Pt100orm1W4 { get { return Text("Pt100orm1W4"); } }
        internal static string Pt100orm2W3 { get { return Text("Pt100orm2W3"); } }
        internal static string Pt100orm2W4 { get { return Text("Pt100orm2W4"); } }
        internal static string Pt100orm3W3 { get { return Text("Pt100orm3W3"); } }
        internal static string Pt100orm3W4 { get { return Text("Pt100orm3W4"); } }
        internal static string Pt100orm4W3 { get { return Text("Pt100orm4W3"); } }
        internal static string Pt100orm4W4 { get { return Text("Pt100orm4W4"); } }
        internal static string Pt100orm5W3 { get { return Text("Pt100orm5W3"); } }
        internal static string Pt100orm5W4 { get { return Text("Pt100orm5W4"); } }
        internal static string Pt50W3 { get { return Text("Pt50W3"); } }
        internal static string Pt50W4 { get { return Text("Pt50W4"); } }
        internal static string PtRh40_PtRh20 { get { return Text("PtRh40_PtRh20"); } }
        internal static string QPt100orm1W3 { get { return Text("QPt100orm1W3"); } }
        internal static string QPt100orm1W4 { get { return Text("QPt100orm1W4"); } }
        internal static string QPt100orm2W3 { get { return Text("QPt100orm2W3"); } }
        internal static string QPt100orm2W4 { get { return Text("QPt100orm2W4"); } }
        internal static string QPt100orm3W3 { get { return Text("QPt100orm3W3"); } }
        internal static string QPt100orm3W4 { get { return Text("QPt100orm3W4"); } }
        internal static string QPt100orm4W3 { get { return Text("QPt100orm4W3"); } }
        internal static string QPt100orm4W4 { get { return Text("QPt100orm4W4"); } }
        internal static string QPt100orm5W3 { get { return Text("QPt100orm5W3"); } }
        internal static string QPt100orm5W4 { get { return Text("QPt100orm5W4"); } }
        internal static string R1 { get { return Text("R1"); } }
        internal static string R2 { get { return Text("R2"); } }
        internal static string S { get { return Text("S"); } }
        internal static string T1 { get { return Text("T1"); } }
        internal static string T2 { get { return Text("T2"); } }
        internal static string U { get { return Text("U"); } }
        internal static string W_WRe26 { get { return Text("W_WRe26"); } }
        internal static string WRe5_WRe26 { get { return Text("WRe5_WRe26"); } }
        internal static string WWRe0_26 { get { return Text("WWRe0_26"); } }
        internal static string WWRe5_26 { get { return Text("WWRe5_26"); } }
        internal static string Zero20mA { get { return Text("Zero20mA"); } }
        internal static string Zero20mAUSER1 { get { return Text("Zero20mAUSER1"); } }
        internal static string Zero20mAUSER2 { get { return Text("Zero20mAUSER2"); } }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class AlarmType
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal AlarmType()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("MileNix.Properties.AlarmType", typeof(AlarmType).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Text(string key)
        {
            return ResourceManager.GetString(key, resourceCulture);
        }

        internal static string AbsDevMax { get { return Text("AbsDevMax"); } }
        internal static string AbsDevMin { get { return Text("AbsDevMin"); } }
        internal static string AbsoluteMax { get { return Text("AbsoluteMax"); } }
        internal static string AbsoluteMin { get { return Text("AbsoluteMin"); } }
        internal static string DeviationMax { get { return Text("DeviationMax"); } }
        internal static string DeviationMin { get { return Text("DeviationMin"); } }
        internal static string End { get { return Text("End"); } }
        internal static string Fail { get { return Text("Fail"); } }
        internal static string LatencyAlarm { get { return Text("LatencyAlarm"); } }
        internal static string LoopErr { get { return Text("LoopErr"); } }
        internal static string MVMax { get { return Text("MVMax"); } }
        internal static string MVMin { get { return Text("MVMin"); } }
        internal static string PVChangeMax { get { return Text("PVChangeMax"); } }
        internal static string PVChangeMin { get { return Text("PVChangeMin"); } }
        internal static string SVMax { get { return Text("SVMax"); } }
        internal static string SVMin { get { return Text("SVMin"); } }
    }
}
