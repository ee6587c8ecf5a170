/*
 * Builds a single shared lookup table from InputRange values to InputRangeContext objects, then
 * offers extension methods over InputRange. Each context holds Max/Min range limits,
 * ScaleMax/ScaleMin limits, a DecimalPoint count, a preset Unit and RJ, and flags saying which of
 * these settings may be edited. The static constructor fills Contexts before any member runs, and
 * both GetContext overloads read that table; the nullable overload answers null with a new context
 * instead. The remaining helpers do not consult the table. They read a localized label from
 * resources, read attributes declared on the enum member, test its first SensorTypeAttribute
 * sensor, recognise the fixed-kelvin keys and cast to and from int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
#pragma warning disable 1591
namespace MileNix
{
    /// <summary>
    /// InputRange拡張
    /// </summary>
    public static class ExtensionOfInputRange
    {
        /// <summary>
        /// 構造体
        /// </summary>
        public static Dictionary<InputRange, InputRangeContext> Contexts { get; private set; }

        /// <summary>
        /// The runtime runs this static constructor once, before Contexts or any other static
        /// member is first used, so every extension method below sees a filled table. If building
        /// the table threw, the error would surface as a TypeInitializationException on every later
        /// use of the class.
        /// </summary>
        static ExtensionOfInputRange()
        {
            // BuildContexts fills the empty dictionary it is handed and returns that same
            // instance, so Contexts holds exactly the entries assigned below. The private setter
            // stops outside code from replacing the dictionary, but the public getter still
            // exposes it, so entries can be read and changed through it.
            Contexts = BuildContexts(new Dictionary<InputRange, InputRangeContext>());
        }

        /// <summary>
        /// Each entry is stored through the indexer. The indexer replaces an existing key instead
        /// of throwing as Add would, so a key assigned twice would silently keep the later context.
        /// Across the whole table, RJ = null goes with RJEditable = true and RJ = RJ.Int goes with
        /// RJEditable = false. Where DecimalPoint is 1 and the unit is Celsius or K, ScaleMax and
        /// ScaleMin equal Max and Min multiplied by ten. The order of assignments has no effect on
        /// lookups.
        /// </summary>
        private static Dictionary<InputRange, InputRangeContext> BuildContexts(
            Dictionary<InputRange, InputRangeContext> instance)
        {
            // Range 0 to 1820 with one decimal place, so ScaleMax is 1820 × 10 = 18200. Range,
            // scale and calc are locked, while RJ, unit and burn-out stay editable. RJ starts as
            // null, so no RJ choice is preset for this key or for the other keys that share this
            // flag set.
            instance[InputRange.B] = new InputRangeContext()
            { 
                InputRange = InputRange.B,
                Max = 1820,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 18200,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Uses the same flag set as B. The range 0 to 1760 scales to 0 to 17600, and S below
            // carries identical numbers.
            instance[InputRange.R1] = new InputRangeContext()
            {
                InputRange = InputRange.R1,
                Max = 1760,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 17600,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // A narrower sibling of R1: 0 to 1200 becomes 0 to 12000 on the scale, and the
            // editable flags are unchanged.
            instance[InputRange.R2] = new InputRangeContext()
            {
                InputRange = InputRange.R2,
                Max = 1200,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 12000,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Limits match R1 exactly (1760 → 17600). Each entry is its own object, so changing
            // one of these two does not change the other.
            instance[InputRange.S] = new InputRangeContext()
            {
                InputRange = InputRange.S,
                Max = 1760,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 17600,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // First entry with a negative lower limit. Min -200 scales to ScaleMin -2000 and Max
            // 1370 to ScaleMax 13700, so the scale floor keeps Min's sign as well as its ×10
            // factor.
            instance[InputRange.K1] = new InputRangeContext()
            {
                InputRange = InputRange.K1,
                Max = 1370,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 13700,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The only K key with a zero floor: 0 to 600 scales to 0 to 6000.
            instance[InputRange.K2] = new InputRangeContext()
            {
                InputRange = InputRange.K2,
                Max = 600,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 6000,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Keeps K1's floor of -200 but stops at 300, so the scale runs from -2000 to 3000.
            instance[InputRange.K3] = new InputRangeContext()
            {
                InputRange = InputRange.K3,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -270 to 1000 scales to -2700 to 10000. -270 is the lowest Min anywhere in the
            // table and is shared by E1, E3, E4 and T1.
            instance[InputRange.E1] = new InputRangeContext()
            {
                InputRange = InputRange.E1,
                Max = 1000,
                Min = (float)-270,
                DecimalPoint = 1,
                ScaleMax = 10000,
                ScaleMin = (float)-2700,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The only E key without the -270 floor: 0 to 700 scales to 0 to 7000.
            instance[InputRange.E2] = new InputRangeContext()
            {
                InputRange = InputRange.E2,
                Max = 700,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 7000,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -270 to 300 scales to -2700 to 3000. The top matches K3, and the bottom sits
            // 70 lower.
            instance[InputRange.E3] = new InputRangeContext()
            {
                InputRange = InputRange.E3,
                Max = 300,
                Min = (float)-270,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = (float)-2700,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The smallest Max among the E keys: 150 × 10 = 1500 on the scale, with the floor
            // still at -2700.
            instance[InputRange.E4] = new InputRangeContext()
            {
                InputRange = InputRange.E4,
                Max = 150,
                Min = (float)-270,
                DecimalPoint = 1,
                ScaleMax = 1500,
                ScaleMin = (float)-2700,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 1200 scales to -2000 to 12000. J1 to J3 share the -200 floor and
            // differ only in their upper limit.
            instance[InputRange.J1] = new InputRangeContext()
            {
                InputRange = InputRange.J1,
                Max = 1200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 12000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Max 900 gives ScaleMax 9000. Every field except the key matches L further down.
            instance[InputRange.J2] = new InputRangeContext()
            {
                InputRange = InputRange.J2,
                Max = 900,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 9000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Max 400 gives ScaleMax 4000 over the -200 floor, the same numbers as U.
            instance[InputRange.J3] = new InputRangeContext()
            {
                InputRange = InputRange.J3,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Unlike J1 to J3, the floor rises to -100, so ScaleMin is -1000; the top of 200 gives
            // 2000.
            instance[InputRange.J4] = new InputRangeContext()
            {
                InputRange = InputRange.J4,
                Max = 200,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = (float)-1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -270 to 400 scales to -2700 to 4000. T2 below differs at both ends.
            instance[InputRange.T1] = new InputRangeContext()
            {
                InputRange = InputRange.T1,
                Max = 400,
                Min = (float)-270,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = (float)-2700,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Symmetric about zero: -200 to 200 scales to -2000 to 2000.
            instance[InputRange.T2] = new InputRangeContext()
            {
                InputRange = InputRange.T2,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The highest Max in the table: 2320 × 10 = 23200. The next entry repeats these
            // values.
            instance[InputRange.WWRe5_26] = new InputRangeContext()
            {
                InputRange = InputRange.WWRe5_26,
                Max = 2320,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 23200,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Repeats the previous entry's numbers (0 to 2320 and 0 to 23200) under its own key,
            // so each must be edited separately.
            instance[InputRange.WWRe0_26] = new InputRangeContext()
            {
                InputRange = InputRange.WWRe0_26,
                Max = 2320,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 23200,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 1310 scales to 0 to 13100. NiMo_Ni further down reaches 1410 and starts
            // at -50.
            instance[InputRange.Ni_NiMo] = new InputRangeContext()
            {
                InputRange = InputRange.Ni_NiMo,
                Max = 1310,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 13100,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 1800 scales to 0 to 18000. It uses one decimal place, like every Celsius
            // entry in the table.
            instance[InputRange.PR5_20] = new InputRangeContext()
            {
                InputRange = InputRange.PR5_20,
                Max = 1800,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 18000,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 1880 scales to 0 to 18800, the same limits as PtRh40_PtRh20 near the end
            // of the table.
            instance[InputRange.PR20_40] = new InputRangeContext()
            {
                InputRange = InputRange.PR20_40,
                Max = 1880,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 18800,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 1390 scales to -1000 to 13900. Platinel2_1 later keeps the 1390 top
            // but starts at 0.
            instance[InputRange.Platinel1] = new InputRangeContext()
            {
                InputRange = InputRange.Platinel1,
                Max = 1390,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 13900,
                ScaleMin = (float)-1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 600 scales to -1000 to 6000. Platinel2_2 later keeps the 600 top with
            // a zero floor.
            instance[InputRange.Platinel2] = new InputRangeContext()
            {
                InputRange = InputRange.Platinel2,
                Max = 600,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 6000,
                ScaleMin = (float)-1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000. Its RJ, unit and burn-out flags are
            // editable, like the other RJ-null keys.
            instance[InputRange.U] = new InputRangeContext()
            {
                InputRange = InputRange.U,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 900 scales to -2000 to 9000, the same numbers as J2.
            instance[InputRange.L] = new InputRangeContext()
            {
                InputRange = InputRange.L,
                Max = 900,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 9000,
                ScaleMin = (float)-2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 1300 scales to 0 to 13000. This is the last RJ-null entry before the
            // block of mV, V and mA keys.
            instance[InputRange.N] = new InputRangeContext()
            {
                InputRange = InputRange.N,
                Max = 1300,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 13000,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Starts a block where range, scale and calc become editable, RJ is preset to RJ.Int
            // with RJEditable false, and ScaleMax is 20000 whatever Max is. Here Max is 10 with
            // two decimal places. In this block only the 10 mV and 20 mV keys keep BurnOutEditable
            // true.
            instance[InputRange.PlusMinus10mV] = new InputRangeContext()
            { 
                InputRange = InputRange.PlusMinus10mV,
                Max = 10,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Max 20 with two decimals. The scale still runs 0 to 20000, so in this block the
            // scale limits do not follow Max as they do for the Celsius entries.
            instance[InputRange.PlusMinus20mV] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus20mV,
                Max = 20,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Max 50. This is the first key of the block with BurnOutEditable false, and every
            // later key of the block keeps it false.
            instance[InputRange.PlusMinus50mV] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus50mV,
                Max = 50,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = false,
                LinearizeEditable = false,
            };

            // DecimalPoint drops to 1 for Max 100 while ScaleMax stays 20000. The ×10 rule of the
            // Celsius entries would give 1000 here, so it does not apply in this block.
            instance[InputRange.PlusMinus100mV] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus100mV,
                Max = 100,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = false,
                LinearizeEditable = false,
            };

            // Three decimal places, the most any entry uses, with Max 5 and Unit V.
            instance[InputRange.PlusMinus5V] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus5V,
                Max = 5,
                Min = 0,
                DecimalPoint = 3,
                ScaleMax = 20000,
                ScaleMin= 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.V,
                BurnOutEditable = false,
                LinearizeEditable = false,
            };

            // The only key in this block with a non-zero Min: the range runs 4 to 20 while
            // ScaleMin stays 0, so range floor and scale floor differ here.
            instance[InputRange.Zero20mA] = new InputRangeContext()
            {
                InputRange = InputRange.Zero20mA,
                Max = 20,
                Min = 4,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mA,
                BurnOutEditable = false,
                LinearizeEditable = false,
            };

            // Max 10 with two decimals in V. Every number matches PlusMinus10mV, so only Unit
            // tells the two apart.
            instance[InputRange.PlusMinus10V] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus10V,
                Max = 10,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = true,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.V,
                BurnOutEditable = false,
                LinearizeEditable = false,
            };


            // Starts a block where RJ is preset to RJ.Int and locked, range, scale and calc are
            // locked, and unit and burn-out stay editable. Range -200 to 649 scales to -2000 to
            // 6490. Within each name family, suffix digits 1 to 5 step the upper limit down.
            instance[InputRange.JPt100orm1W3] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm1W3,
                Max = 649,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 6490,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000. ScaleMin is written without a float cast
            // but still equals Min × 10.
            instance[InputRange.JPt100orm2W3] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm2W3,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 300 scales to -2000 to 3000, the same as K3.
            instance[InputRange.JPt100orm3W3] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm3W3,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Symmetric range -200 to 200, scaled to -2000 to 2000 like T2.
            instance[InputRange.JPt100orm4W3] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm4W3,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // For suffix 5 the floor rises to -100, giving a scale of -1000 to 1000, the narrowest
            // span of its family.
            instance[InputRange.JPt100orm5W3] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm5W3,
                Max = 100,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 1000,
                ScaleMin = -1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };


            // Each QPt…W3 entry repeats the JPt…W3 entry with the same digit, field for field, so
            // a limit change to one family does not reach the other. Here the range is -200 to 649
            // (scale -2000 to 6490).
            instance[InputRange.QPt100orm1W3] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm1W3,
                Max = 649,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 6490,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000, matching JPt100orm2W3.
            instance[InputRange.QPt100orm2W3] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm2W3,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 300 scales to -2000 to 3000, matching JPt100orm3W3.
            instance[InputRange.QPt100orm3W3] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm3W3,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 200 scales to -2000 to 2000, matching JPt100orm4W3.
            instance[InputRange.QPt100orm4W3] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm4W3,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 100 scales to -1000 to 1000, matching JPt100orm5W3.
            instance[InputRange.QPt100orm5W3] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm5W3,
                Max = 100,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 1000,
                ScaleMin = -1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Same limits as the suffix-1 JPt and QPt keys: -200 to 649 scales to -2000 to 6490.
            instance[InputRange.Pt50W3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt50W3,
                Max = 649,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 6490,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // One of the three keys with UnitEditable false and Unit K. IsUnitFixedK lists exactly
            // these three by hand, so adding or removing a fixed-K key means changing both places.
            // Range 4 to 374 scales to 40 to 3740.
            instance[InputRange.Pt_CoW3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt_CoW3,
                Max = 374,
                Min = 4,
                DecimalPoint = 1,
                ScaleMax = 3740,
                ScaleMin = 40,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = false,
                Unit = Unit.K,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The largest Max among the RJ.Int entries: 850 × 10 = 8500, with the floor -200
            // scaled to -2000. The suffix-1 JPt and QPt keys stop at 649 instead.
            instance[InputRange.Pt100orm1W3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm1W3,
                Max = 850,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 8500,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000. From suffix 2 on, the Pt100 keys share
            // the JPt and QPt limits.
            instance[InputRange.Pt100orm2W3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm2W3,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 300 scales to -2000 to 3000.
            instance[InputRange.Pt100orm3W3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm3W3,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 200 scales to -2000 to 2000.
            instance[InputRange.Pt100orm4W3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm4W3,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 100 scales to -1000 to 1000, closing the W3 family.
            instance[InputRange.Pt100orm5W3] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm5W3,
                Max = 100,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 1000,
                ScaleMin = -1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Returns to the RJ-null flag set. Range 0 to 2310 scales to 0 to 23100, 10 below the
            // 2320 used by the WWRe keys.
            instance[InputRange.WRe5_WRe26] = new InputRangeContext()
            {
                InputRange = InputRange.WRe5_WRe26,
                Max = 2310,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 23100,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Every number matches WRe5_WRe26 (0 to 2310, scale 0 to 23100).
            instance[InputRange.W_WRe26] = new InputRangeContext()
            {
                InputRange = InputRange.W_WRe26,
                Max = 2310,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 23100,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -50 to 1410 scales to -500 to 14100. No other entry uses a -50 floor.
            instance[InputRange.NiMo_Ni] = new InputRangeContext()
            {
                InputRange = InputRange.NiMo_Ni,
                Max = 1410,
                Min = (float)-50,
                DecimalPoint = 1,
                ScaleMax = 14100,
                ScaleMin = (float)-500,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 1390 scales to 0 to 13900, the same top as Platinel1 without its negative
            // floor.
            instance[InputRange.Platinel2_1] = new InputRangeContext()
            {
                InputRange = InputRange.Platinel2_1,
                Max = 1390,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 13900,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 600 scales to 0 to 6000, the same top as Platinel2 without its negative
            // floor.
            instance[InputRange.Platinel2_2] = new InputRangeContext()
            {
                InputRange = InputRange.Platinel2_2,
                Max = 600,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 6000,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Kelvin with UnitEditable false, like the Pt_Co keys, but here RJ stays null and
            // editable. Range 0 to 280 scales to 0 to 2800.
            instance[InputRange.CR_AuFe] = new InputRangeContext()
            {
                InputRange = InputRange.CR_AuFe,
                Max = 280,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 2800,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = false,
                Unit = Unit.K,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range 0 to 1880 scales to 0 to 18800. This is the last RJ-null entry.
            instance[InputRange.PtRh40_PtRh20] = new InputRangeContext()
            {
                InputRange = InputRange.PtRh40_PtRh20,
                Max = 1880,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 18800,
                ScaleMin = 0,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = true,
                RJ = null,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The USER1 keys copy the limits, units and burn-out flags of the matching plain keys,
            // but set CalcEditable false and LinearizeEditable true. The USER1 and USER2 keys are
            // the only entries with LinearizeEditable true. Here Max is 10 with two decimals.
            instance[InputRange.PlusMinus10mVUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus10mVUSER1,
                Max = 10,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = true,
                LinearizeEditable = true,
            };

            // Max 20 with two decimals, as for PlusMinus20mV. Burn-out stays editable, as it does
            // for the 10 mV key.
            instance[InputRange.PlusMinus20mVUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus20mVUSER1,
                Max = 20,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = true,
                LinearizeEditable = true,
            };

            // Max 50. From here to the end of USER1, BurnOutEditable is false, matching the plain
            // block.
            instance[InputRange.PlusMinus50mVUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus50mVUSER1,
                Max = 50,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // One decimal place for Max 100, with ScaleMax still 20000.
            instance[InputRange.PlusMinus100mVUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus100mVUSER1,
                Max = 100,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Three decimal places for Max 5 in V.
            instance[InputRange.PlusMinus5VUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus5VUSER1,
                Max = 5,
                Min = 0,
                DecimalPoint = 3,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.V,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Range 4 to 20 with ScaleMin 0, the same floor mismatch as Zero20mA.
            instance[InputRange.Zero20mAUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.Zero20mAUSER1,
                Max = 20,
                Min = 4,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mA,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Max 10 in V. Its numbers equal PlusMinus10mVUSER1 apart from Unit and
            // BurnOutEditable.
            instance[InputRange.PlusMinus10VUSER1] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus10VUSER1,
                Max = 10,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.V,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // The W4 entries repeat the W3 entry with the same name part, field for field, so
            // limits must be kept in step by hand. Here the range is -200 to 649 (scale -2000 to
            // 6490).
            instance[InputRange.JPt100orm1W4] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm1W4,
                Max = 649,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 6490,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit= Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000, as for JPt100orm2W3.
            instance[InputRange.JPt100orm2W4] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm2W4,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 300 scales to -2000 to 3000, as for JPt100orm3W3.
            instance[InputRange.JPt100orm3W4] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm3W4,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 200 scales to -2000 to 2000, as for JPt100orm4W3.
            instance[InputRange.JPt100orm4W4] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm4W4,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 100 scales to -1000 to 1000, as for JPt100orm5W3.
            instance[InputRange.JPt100orm5W4] = new InputRangeContext()
            {
                InputRange = InputRange.JPt100orm5W4,
                Max = 100,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 1000,
                ScaleMin = -1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 649 scales to -2000 to 6490, as for QPt100orm1W3.
            instance[InputRange.QPt100orm1W4] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm1W4,
                Max = 649,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 6490,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000, as for QPt100orm2W3.
            instance[InputRange.QPt100orm2W4] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm2W4,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 300 scales to -2000 to 3000, as for QPt100orm3W3.
            instance[InputRange.QPt100orm3W4] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm3W4,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 200 scales to -2000 to 2000, as for QPt100orm4W3.
            instance[InputRange.QPt100orm4W4] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm4W4,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 100 scales to -1000 to 1000, as for QPt100orm5W3.
            instance[InputRange.QPt100orm5W4] = new InputRangeContext()
            {
                InputRange = InputRange.QPt100orm5W4,
                Max = 100,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 1000,
                ScaleMin = -1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 649 scales to -2000 to 6490, as for Pt50W3.
            instance[InputRange.Pt50W4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt50W4,
                Max = 649,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 6490,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // The third fixed-kelvin key named in IsUnitFixedK. Range 4 to 374 scales to 40 to
            // 3740, matching Pt_CoW3.
            instance[InputRange.Pt_CoW4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt_CoW4,
                Max = 374,
                Min = 4,
                DecimalPoint = 1,
                ScaleMax = 3740,
                ScaleMin = 40,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = false,
                Unit = Unit.K,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 850 scales to -2000 to 8500, as for Pt100orm1W3.
            instance[InputRange.Pt100orm1W4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm1W4,
                Max = 850,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 8500,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 400 scales to -2000 to 4000, as for Pt100orm2W3.
            instance[InputRange.Pt100orm2W4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm2W4,
                Max = 400,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 4000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 300 scales to -2000 to 3000, as for Pt100orm3W3.
            instance[InputRange.Pt100orm3W4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm3W4,
                Max = 300,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 3000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -200 to 200 scales to -2000 to 2000, as for Pt100orm4W3.
            instance[InputRange.Pt100orm4W4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm4W4,
                Max = 200,
                Min = (float)-200,
                DecimalPoint = 1,
                ScaleMax = 2000,
                ScaleMin = -2000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Range -100 to 100 scales to -1000 to 1000, as for Pt100orm5W3.
            instance[InputRange.Pt100orm5W4] = new InputRangeContext()
            {
                InputRange = InputRange.Pt100orm5W4,
                Max = 100,
                Min = (float)-100,
                DecimalPoint = 1,
                ScaleMax = 1000,
                ScaleMin = -1000,
                RangeEditable = false,
                ScaleEditable = false,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.Celsius,
                BurnOutEditable = true,
                LinearizeEditable = false,
            };

            // Each USER2 entry matches the USER1 entry with the same range name in every field but
            // the key. Here Max is 10 with two decimals and burn-out is editable.
            instance[InputRange.PlusMinus10mVUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus10mVUSER2,
                Max = 10,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = true,
                LinearizeEditable = true,
            };

            // Max 20 with two decimals and burn-out editable, as for PlusMinus20mVUSER1.
            instance[InputRange.PlusMinus20mVUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus20mVUSER2,
                Max = 20,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = true,
                LinearizeEditable = true,
            };

            // Max 50, with burn-out locked from here to the end of the table.
            instance[InputRange.PlusMinus50mVUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus50mVUSER2,
                Max = 50,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // One decimal place for Max 100, with ScaleMax 20000.
            instance[InputRange.PlusMinus100mVUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus100mVUSER2,
                Max = 100,
                Min = 0,
                DecimalPoint = 1,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mV,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Three decimal places for Max 5 in V.
            instance[InputRange.PlusMinus5VUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus5VUSER2,
                Max = 5,
                Min = 0,
                DecimalPoint = 3,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.V,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Range 4 to 20 over a scale starting at 0, as for Zero20mAUSER1.
            instance[InputRange.Zero20mAUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.Zero20mAUSER2,
                Max = 20,
                Min = 4,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.mA,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Max 10 in V with two decimals. This is the last entry assigned.
            instance[InputRange.PlusMinus10VUSER2] = new InputRangeContext()
            {
                InputRange = InputRange.PlusMinus10VUSER2,
                Max = 10,
                Min = 0,
                DecimalPoint = 2,
                ScaleMax = 20000,
                ScaleMin = 0,
                RangeEditable = true,
                ScaleEditable = true,
                CalcEditable = false,
                RJEditable = false,
                RJ = RJ.Int,
                UnitEditable = true,
                Unit = Unit.V,
                BurnOutEditable = false,
                LinearizeEditable = true,
            };

            // Returning the argument lets the static constructor create and assign the table in
            // one expression.
            return instance;
        }

        /// <summary>
        /// 構造体取得
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static InputRangeContext GetContext(this InputRange source)
        {
            // Looks the value up directly in the table. Any InputRange value without an entry,
            // including an integer cast through ToInputRange, makes the indexer throw
            // KeyNotFoundException; there is no fallback.
            return Contexts[source];
        }

        /// <summary>
        /// 構造体取得
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static InputRangeContext GetContext(this InputRange? source)
        {
            // A null nullable is answered without touching the table. The caller then gets a newly
            // constructed context whose values come only from InputRangeContext's own defaults,
            // not from any entry above.
            if(source == null)
            {
                return new InputRangeContext();
            }

            // A non-null value behaves exactly like the non-nullable overload, including the
            // KeyNotFoundException for a value with no entry.
            return Contexts[source.Value];
        }

        /// <summary>
        /// リソースから表示文字列を取得する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GetDisplayText(this InputRange source)
        {
            // The enum member's name is the resource key, so renaming a member detaches it from
            // its label. GetString looks the key up for the current UI culture and returns null
            // when no resource has that name.
            var text = Properties.InputRange.ResourceManager.GetString(source.ToString());
            // A missing resource (null) and an empty string both fall back to the name. For
            // example, with no resource named K1 the result is "K1".
            if (string.IsNullOrEmpty(text))
            {
                // A value with no named member still produces its enum ToString form here, so the
                // method always returns some text.
                return source.ToString();
            }

            return text;
        }

        /// <summary>
        /// 指定名称列挙のカスタム属性を取得する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetCustomAttributes<T>(this InputRange source)
            where T : Attribute
        {
            // Enum.GetName gives the member's name, GetField finds the public static field of that
            // name, and only attributes declared directly on it are read (inherit false). GetName
            // returns null for a value with no named member, and GetField(null) then throws
            // ArgumentNullException. The Cast<T> call is lazy, so the sequence is built when
            // enumerated.
            return typeof(InputRange).GetField(Enum.GetName(typeof(InputRange), source))
                .GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        /// <summary>
        /// 直流電圧範囲、或いは、直流電流範囲かを判定する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsOtherThanLinearRange(this InputRange source)
        {
            // Only the first SensorTypeAttribute and the first element of its Sensors decide the
            // result; any later sensors are ignored. First() throws InvalidOperationException if
            // the member has no SensorTypeAttribute or its Sensors sequence is empty.
            if (source.GetCustomAttributes<SensorTypeAttribute>().First().Sensors.First()
                != SensorType.LinearRange)
            {
                // Every first sensor other than LinearRange lands here, so Thermocouple and any
                // other kind give true.
                return true;
            }

            // Reached only when the first sensor is LinearRange.
            return false;
        }

        /// <summary>
        /// 熱電対を判定する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsThermocouple(this InputRange source)
        {
            // Uses the same first-attribute, first-sensor lookup as IsOtherThanLinearRange and
            // throws the same InvalidOperationException when the attribute or its sensors are
            // absent. A member that lists Thermocouple only as a later sensor returns false.
            if (source.GetCustomAttributes<SensorTypeAttribute>().First().Sensors.First()
                == SensorType.Thermocouple)
            {
                // True only when Thermocouple is the first sensor listed.
                return true;
            }

            // Any other first sensor, LinearRange included, gives false.
            return false;
        }

        /// <summary>
        /// UnitをK固定かを判定する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsUnitFixedK(this InputRange source)
        {
            // Hard-coded to the three keys the table gives UnitEditable false and Unit.K. It does
            // not read Contexts, so a new fixed-kelvin entry must also be added to this condition
            // or the two sources will disagree.
            if (source == InputRange.CR_AuFe || source == InputRange.Pt_CoW3 || source == InputRange.Pt_CoW4)
            {
                return true;
            }

            // Every other key, including those whose Unit is editable, gives false.
            return false;
        }

        /// <summary>
        /// InputRangeを数値型へ変換する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ToInt32(this InputRange source)
        {
            // A plain cast to the enum's numeric value. ToInputRange reverses it, so
            // x.ToInt32().ToInputRange() equals x for every named member.
            return (int)source;
        }

        /// <summary>
        /// 数値型をInputRangeへ変換する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static InputRange ToInputRange(this int source)
        {
            // The cast does no range check, so any int converts, even one with no named member.
            // Such a value later makes GetContext throw KeyNotFoundException and
            // GetCustomAttributes throw ArgumentNullException.
            return (InputRange)source;
        }
    }
}
