/*
 * Enumerates the selectable input ranges. Each member has a numeric code and the same four
 * attributes: OrderAttribute, CHFlag, SensorType and DeviceType. The codes have gaps and do not
 * follow declaration order. The OrderAttribute numbers, by contrast, run from 1 to 89 in
 * declaration order, so a member's code and its order number are two separate keys that cannot
 * stand in for each other. The members form a thermocouple block, a linear block, a resistance
 * block, a second thermocouple block after the resistors, and channel-bound linear copies at the
 * end. No member has the value 0, so default(InputRange) names no range.
 */
namespace MileNix
{
	/***************************************************
	*****              【入力レンジ】                *****
	***************************************************/
	public enum InputRange
	{
		// --- 【熱電対】 ---

        [OrderAttribute(1)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		B = 1,

        /// <summary>
        /// For B through T2 the code and the order number are equal, running together from 1 to 17.
        /// For these members only, casting to int gives the same number as the OrderAttribute.
        /// </summary>
        [OrderAttribute(2)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		R1 = 2,

        [OrderAttribute(3)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		R2 = 3,

        /// <summary>
        /// Within the first thermocouple block every member carries identical CHFlag, SensorType
        /// and DeviceType values (U, L and N excepted). Only the name, the code and the order
        /// number tell members such as R1 and R2 apart.
        /// </summary>
        [OrderAttribute(4)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		S = 4,

        [OrderAttribute(5)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		K1 = 5,

        [OrderAttribute(6)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		K2 = 6,

        [OrderAttribute(7)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		K3 = 7,

        /// <summary>
        /// E1 to E4 hold four separate codes, 8 to 11, with identical attributes apart from Order.
        /// Reading attributes alone therefore cannot pick one of them out.
        /// </summary>
        [OrderAttribute(8)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		E1 = 8,

        [OrderAttribute(9)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		E2 = 9,

        [OrderAttribute(10)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		E3 = 10,

        [OrderAttribute(11)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		E4 = 11,

        [OrderAttribute(12)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		J1 = 12,

        [OrderAttribute(13)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		J2 = 13,

        [OrderAttribute(14)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		J3 = 14,

        [OrderAttribute(15)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		J4 = 15,

        [OrderAttribute(16)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		T1 = 16,

        [OrderAttribute(17)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		T2 = 17,

        /// <summary>
        /// From here the two numbering schemes part. WRe5_WRe26 has code 61 but order 18. An
        /// integer 18 cast to InputRange gives WWRe5_26 from the later thermocouple block, not this
        /// member.
        /// </summary>
        [OrderAttribute(18)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		WRe5_WRe26 = 61,

        [OrderAttribute(19)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		W_WRe26 = 62,

        /// <summary>
        /// NiMo_Ni takes 63 and CR_AuFe takes 66, while 64 and 65 go to Platinel2_1 and Platinel2_2
        /// declared further down. Codes in the 61–67 run are therefore not ascending in file order.
        /// </summary>
        [OrderAttribute(20)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		NiMo_Ni = 63,

        [OrderAttribute(21)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		CR_AuFe = 66,

        /// <summary>
        /// PR5_20 takes code 23, far below its neighbours' 61–67. Code 24 belongs to PR20_40 in the
        /// later thermocouple block, so numerically adjacent codes can sit 51 declarations apart
        /// (order 22 against 73).
        /// </summary>
        [OrderAttribute(22)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PR5_20 = 23,

        /// <summary>
        /// PtRh40_PtRh20 = 67 is the highest code in the 61–67 run, even though it is declared
        /// before 64 and 65. No member uses the codes from 68 to 130.
        /// </summary>
        [OrderAttribute(23)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PtRh40_PtRh20 = 67,

        [OrderAttribute(24)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Platinel2_1 = 64,

        [OrderAttribute(25)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Platinel2_2 = 65,

        /// <summary>
        /// U, L and N (codes 27 to 29) are the only thermocouple members whose DeviceType list
        /// leaves out DP2000G while still naming DP2000GServo. Any device-based filtering of these
        /// three will differ between those two models.
        /// </summary>
        [OrderAttribute(26)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000GServo)]
		U = 27,

        [OrderAttribute(27)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000GServo)]
		L = 28,

        /// <summary>
        /// N ends the first thermocouple block at code 29. Code 30 is unused, so an integer 30 cast
        /// to InputRange yields an unnamed value that Enum.IsDefined reports as undefined.
        /// </summary>
        [OrderAttribute(28)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000GServo)]
		N = 29,



		// --- 【直流リニアレンジ】 ---


        [OrderAttribute(29)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus10mV = 31,

        /// <summary>
        /// The linear members use codes 31 to 37 with order numbers 29 to 35, so each order number
        /// is its code minus 2. All seven carry CHFlag.ALL and all four device types, unlike their
        /// channel-bound copies further down.
        /// </summary>
        [OrderAttribute(30)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus20mV = 32,

        [OrderAttribute(31)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus50mV = 33,

        [OrderAttribute(32)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus100mV = 34,

        /// <summary>
        /// PlusMinus5V (35) sits between the millivolt ranges and Zero20mA, so the codes are not
        /// sorted by span: PlusMinus10V comes last at 37.
        /// </summary>
        [OrderAttribute(33)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus5V = 35,

        /// <summary>
        /// Zero20mA keeps its last two digits in its channel-bound copies: 36 becomes 136 for Ch1
        /// and 236 for Ch2, as every linear member does.
        /// </summary>
        [OrderAttribute(34)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Zero20mA = 36,

        /// <summary>
        /// Codes 38 to 40 are unused after PlusMinus10V. The resistance block that follows opens at
        /// 53, not 41, so codes stop ascending from here.
        /// </summary>
        [OrderAttribute(35)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus10V = 37,



		// --- 【測温抵抗体】 ---


		// Pt100Ω 3線式
        [OrderAttribute(36)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm1W3 = 53,

        /// <summary>
        /// Every resistance member, from Pt100orm1W3 through Pt_CoW4, lists only DP1000G and
        /// DP1000GServo. No resistance range carries either DP2000 device type, so offering one
        /// there means extending the DeviceType list on each member concerned.
        /// </summary>
        [OrderAttribute(37)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm2W3 = 54,

        [OrderAttribute(38)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm3W3 = 55,

        [OrderAttribute(39)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm4W3 = 56,

        /// <summary>
        /// Pt100orm5W3 (57) is the highest 3-wire code. Adding 100 gives its 4-wire counterpart
        /// Pt100orm5W4 = 157, and this +100 offset holds for every W3/W4 pair in the enum.
        /// </summary>
        [OrderAttribute(40)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm5W3 = 57,


		// JPt100Ω 3線式
        [OrderAttribute(41)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm1W3 = 41,

        /// <summary>
        /// From JPt100orm1W3 through Pt_CoW3, codes 41 to 52 equal their order numbers 41 to 52.
        /// This is the only stretch after T2 where the two numbering schemes coincide.
        /// </summary>
        [OrderAttribute(42)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm2W3 = 42,

        [OrderAttribute(43)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm3W3 = 43,

        [OrderAttribute(44)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm4W3 = 44,

        [OrderAttribute(45)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm5W3 = 45,


        /// <summary>
        /// QPt100orm1W3 opens a third set of five 3-wire members at codes 46 to 50. It follows the
        /// JPt100 set at 41 to 45 with no gap.
        /// </summary>
        [OrderAttribute(46)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm1W3 = 46,

        [OrderAttribute(47)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm2W3 = 47,

        [OrderAttribute(48)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm3W3 = 48,

        [OrderAttribute(49)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm4W3 = 49,

        [OrderAttribute(50)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
        QPt100orm5W3 = 50,


        /// <summary>
        /// Pt50W3 (51) and Pt_CoW3 (52) fill the codes between the QPt100 set and the Pt100 set at
        /// 53. Together the 3-wire codes form one unbroken block from 41 to 57.
        /// </summary>
        [OrderAttribute(51)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt50W3 = 51,

        [OrderAttribute(52)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt_CoW3 = 52,


		// Pt100Ω 4線式
        [OrderAttribute(53)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm1W4 = 153,

        /// <summary>
        /// The 4-wire Pt100 members at 153 to 157 are declared first in their group but sit
        /// numerically above the JPt100 and QPt100 4-wire codes, 141 to 150. This mirrors the
        /// 3-wire layout with 100 added.
        /// </summary>
        [OrderAttribute(54)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm2W4 = 154,

        [OrderAttribute(55)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm3W4 = 155,

        [OrderAttribute(56)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm4W4 = 156,

        [OrderAttribute(57)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt100orm5W4 = 157,


		// JPt100Ω 4線式
        [OrderAttribute(58)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm1W4 = 141,

        /// <summary>
        /// Within 41–57 and 141–157, adding or subtracting 100 moves between a member and its
        /// other-wiring twin, e.g. 42 for JPt100orm2W3 and 142 here. Outside those ranges the same
        /// arithmetic lands elsewhere: 31 + 100 = 131 is a Ch1 linear copy, not a resistance range.
        /// </summary>
        [OrderAttribute(59)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm2W4 = 142,

        [OrderAttribute(60)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm3W4 = 143,

        [OrderAttribute(61)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm4W4 = 144,

        [OrderAttribute(62)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		JPt100orm5W4 = 145,


        /// <summary>
        /// QPt100orm1W4 = 146 pairs with QPt100orm1W3 = 46. Its order number, 63, is 17 above the
        /// 3-wire member's 46, the same gap that separates every W3/W4 pair in the order numbers.
        /// </summary>
        [OrderAttribute(63)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm1W4 = 146,

        [OrderAttribute(64)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm2W4 = 147,

        [OrderAttribute(65)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm3W4 = 148,

        /// <summary>
        /// QPt100orm4W4 has code 149 and order 66. Like the other 4-wire members, both its numbers
        /// differ, so neither can be derived from the other without the attribute.
        /// </summary>
        [OrderAttribute(66)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm4W4 = 149,

        [OrderAttribute(67)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		QPt100orm5W4 = 150,




        /// <summary>
        /// Pt50W4 (151) and Pt_CoW4 (152) close the resistance block. The highest resistance code
        /// is 157, and no member uses the codes from 158 to 230.
        /// </summary>
        [OrderAttribute(68)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt50W4 = 151,

        [OrderAttribute(69)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Resistor)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo)]
		Pt_CoW4 = 152,



        /// <summary>
        /// WWRe5_26 through Platinel2 have SensorType Thermocouple although they sit after the
        /// resistance block. Grouping by SensorType and grouping by file position therefore give
        /// different results. Their codes, 18 to 20 and 24 to 26, fill gaps left by the first
        /// thermocouple block, while 21 and 22 stay unused.
        /// </summary>
        [OrderAttribute(70)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		WWRe5_26 = 18,

        [OrderAttribute(71)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		WWRe0_26 = 19,

        /// <summary>
        /// Ni_NiMo = 20 and NiMo_Ni = 63 are separate members with distinct codes and order numbers
        /// (72 and 20), though their attributes are identical apart from Order.
        /// </summary>
        [OrderAttribute(72)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Ni_NiMo = 20,

        /// <summary>
        /// PR20_40 takes code 24, next to PR5_20 at 23, but its order number is 73 against 22. The
        /// two are adjacent when sorted by value and 51 positions apart when sorted by
        /// OrderAttribute.
        /// </summary>
        [OrderAttribute(73)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PR20_40 = 24,

        /// <summary>
        /// Platinel1 and Platinel2 (25, 26) are distinct from Platinel2_1 and Platinel2_2 (64, 65)
        /// in the first block, each with its own code and order number.
        /// </summary>
        [OrderAttribute(74)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Platinel1 = 25,

        [OrderAttribute(75)]
        [CHFlag(MileNix.CHFlag.ALL)]
        [SensorType(MileNix.SensorType.Thermocouple)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Platinel2 = 26,

        /// <summary>
        /// From here each linear range reappears with CHFlag.Ch1 instead of ALL, at its base code
        /// plus 100: PlusMinus10mV is 31, so PlusMinus10mVUSER1 is 131. These are the first members
        /// whose CHFlag is not ALL.
        /// </summary>
        [OrderAttribute(76)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus10mVUSER1 = 131,

        [OrderAttribute(77)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus20mVUSER1 = 132,

        [OrderAttribute(78)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus50mVUSER1 = 133,

        [OrderAttribute(79)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus100mVUSER1 = 134,

        /// <summary>
        /// PlusMinus5VUSER1 = 135 mirrors PlusMinus5V = 35. The seven Ch1 copies keep the base
        /// group's internal order, so their order numbers are the base ones plus 47 (33 + 47 = 80).
        /// </summary>
        [OrderAttribute(80)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus5VUSER1 = 135,

        [OrderAttribute(81)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		Zero20mAUSER1 = 136,

        [OrderAttribute(82)]
        [CHFlag(MileNix.CHFlag.Ch1)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
		PlusMinus10VUSER1 = 137,

        /// <summary>
        /// The Ch2 copies repeat the same seven ranges at base code plus 200 (31 + 200 = 231) and
        /// carry CHFlag.Ch2. The USER1 and USER2 members are the only ones bound to a single
        /// channel.
        /// </summary>
        [OrderAttribute(83)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        PlusMinus10mVUSER2 = 231,

        [OrderAttribute(84)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        PlusMinus20mVUSER2 = 232,

        [OrderAttribute(85)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        PlusMinus50mVUSER2 = 233,

        [OrderAttribute(86)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        PlusMinus100mVUSER2 = 234,

        /// <summary>
        /// Apart from its order number, CHFlag is the only attribute separating PlusMinus5VUSER2
        /// (235) from PlusMinus5V and PlusMinus5VUSER1. SensorType and the four-model DeviceType
        /// list are identical across all three.
        /// </summary>
        [OrderAttribute(87)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        PlusMinus5VUSER2 = 235,

        [OrderAttribute(88)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        Zero20mAUSER2 = 236,

        /// <summary>
        /// PlusMinus10VUSER2 = 237 holds both the largest code and the last order number, 89. The
        /// enum's underlying type is int by default, so any value from 238 up to int.MaxValue casts
        /// without error to an unnamed InputRange.
        /// </summary>
        [OrderAttribute(89)]
        [CHFlag(MileNix.CHFlag.Ch2)]
        [SensorType(MileNix.SensorType.LinearRange)]
        [DeviceType(MileNix.DeviceType.DP1000G, MileNix.DeviceType.DP1000GServo, MileNix.DeviceType.DP2000G, MileNix.DeviceType.DP2000GServo)]
        PlusMinus10VUSER2 = 237,
	};
}
