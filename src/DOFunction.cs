/*
 * Output function codes, each tagged with an Order number and, except PvHold2, a DeviceType list.
 * Order runs from 1 to 81 in declaration order, while the numeric values skip around (13, 14, 20,
 * 23, 24, 27–30, 34, 36–40, 60, 61, 90 and 91 are unused) and are not sorted. Listing order and
 * value order therefore differ. Many names and values match DIFunction, for example Run = 1 and
 * RangeH = 21, but some numbers stand for different members in the two enums.
 */
using MileNix.Attributes;

namespace MileNix
{
    public enum DOFunction
    {
        /// <summary>
        /// None is the zero value, so default(DOFunction) is None; it lists all five device types
        /// and has the first Order number.
        /// </summary>
        [Order(1)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        None = 0,
        /// <summary>
        /// Run through Fast reuse the DIFunction codes 1 to 5 for the same names, but here every
        /// one is tagged for all device types. DIFunction tags Wait with only the two DP2000G types
        /// and leaves the other four untagged.
        /// </summary>
        [Order(2)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Run = 1,
        [Order(3)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Adv = 2,
        [Order(4)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Reset = 3,
        [Order(5)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Wait = 4,
        [Order(6)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Fast = 5,
        /// <summary>
        /// End = 6 and the codes up to ModeLock = 12 have no DIFunction member with the same
        /// number.
        /// </summary>
        [Order(7)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        End = 6,
        /// <summary>
        /// AlmWaitT omits DP3000G from its DeviceType list, as do PvHold1, Manual1, Manual2, Const,
        /// BurnOut and AL1 to AL8.
        /// </summary>
        [Order(8)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AlmWaitT = 7,
        /// <summary>
        /// Err = 8 and the codes from SvUp to ModeLock each list all five device types.
        /// </summary>
        [Order(9)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Err = 8,
        [Order(10)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        SvUp = 9,
        [Order(11)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        SvDown = 10,
        /// <summary>
        /// KeyLock = 11 and ModeLock = 12 end the run of consecutive codes; the next entry jumps to
        /// 15, leaving 13 and 14 unused.
        /// </summary>
        [Order(12)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        KeyLock = 11,
        [Order(13)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        ModeLock = 12,
        /// <summary>
        /// PvHold1 through Manual2 use 15 to 19, the same numbers DIFunction gives to its PVHold1
        /// through Manual2.
        /// </summary>
        [Order(14)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        PvHold1 = 15,
        /// <summary>
        /// PvHold2 carries only an Order attribute and no DeviceType list, unlike every other
        /// member of this enum.
        /// </summary>
        [Order(15)]
        PvHold2 = 16,
        [Order(16)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        SvHold = 17,
        [Order(17)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Manual1 = 18,
        [Order(18)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Manual2 = 19,
        /// <summary>
        /// RangeH = 21 and DevErr = 22 are tagged only for DP2000G and DP2000GServo, the shortest
        /// DeviceType lists here.
        /// </summary>
        [Order(19)]
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]
        RangeH = 21,
        [Order(20)]
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]
        DevErr = 22,
        /// <summary>
        /// RunDpi = 31 shares its number with DIFunction RunDPI and lists every device type.
        /// </summary>
        [Order(21)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        RunDpi = 31,
        /// <summary>
        /// Stop = 32 and Const = 33 share numbers with DIFunction StopDPI and ResetDPI, so a value
        /// cast from one enum to the other keeps its number but changes its name.
        /// </summary>
        [Order(22)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Stop = 32,
        /// <summary>
        /// Const lists four device types without DP3000G, while Stop above lists all five.
        /// </summary>
        [Order(23)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        Const = 33,
        /// <summary>
        /// BurnOut = 35 follows Const = 33, leaving 34 unused here even though DIFunction uses 34
        /// for AdvDPI.
        /// </summary>
        [Order(24)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        BurnOut = 35,
        /// <summary>
        /// Fail = 25 and Health = 26 come after BurnOut = 35, with Order 25 and 26. Sorting by
        /// Order and sorting by value therefore give different sequences.
        /// </summary>
        [Order(25)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Fail = 25,
        [Order(26)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        Health = 26,
        /// <summary>
        /// PTNNoBCD1 to PTNNoBCD200 take 41 to 50, the same codes as DIFunction PtnSelBCD1 to
        /// PtnSelBCD200 with matching suffixes, and all ten list every device type.
        /// </summary>
        [Order(27)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD1 = 41,
        [Order(28)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD2 = 42,
        [Order(29)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD4 = 43,
        [Order(30)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD8 = 44,
        [Order(31)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD10 = 45,
        [Order(32)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD20 = 46,
        [Order(33)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD40 = 47,
        [Order(34)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD80 = 48,
        [Order(35)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD100 = 49,
        [Order(36)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        PTNNoBCD200 = 50,
        /// <summary>
        /// STPNoBCD1 to STPNoBCD100 take 51 to 59, so there are nine members, with no counterpart
        /// to PTNNoBCD200.
        /// </summary>
        [Order(37)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD1 = 51,
        [Order(38)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD2 = 52,
        [Order(39)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD4 = 53,
        [Order(40)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD8 = 54,
        [Order(41)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD10 = 55,
        [Order(42)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD20 = 56,
        [Order(43)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD40 = 57,
        [Order(44)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD80 = 58,
        [Order(45)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        STPNoBCD100 = 59,
        /// <summary>
        /// TS1 to TS28 run from 62 to 89, so a TS member's value is 61 plus its suffix, e.g. TS10 =
        /// 71; 60 and 61 stay unused.
        /// </summary>
        [Order(46)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS1 = 62,
        [Order(47)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS2 = 63,
        [Order(48)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS3 = 64,
        [Order(49)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS4 = 65,
        [Order(50)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS5 = 66,
        [Order(51)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS6 = 67,
        [Order(52)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS7 = 68,
        [Order(53)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS8 = 69,
        [Order(54)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS9 = 70,
        [Order(55)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS10 = 71,
        [Order(56)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS11 = 72,
        [Order(57)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS12 = 73,
        [Order(58)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS13 = 74,
        [Order(59)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS14 = 75,
        [Order(60)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS15 = 76,
        [Order(61)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS16 = 77,
        [Order(62)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS17 = 78,
        [Order(63)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS18 = 79,
        [Order(64)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS19 = 80,
        [Order(65)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS20 = 81,
        [Order(66)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS21 = 82,
        [Order(67)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS22 = 83,
        [Order(68)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS23 = 84,
        [Order(69)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS24 = 85,
        [Order(70)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS25 = 86,
        [Order(71)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS26 = 87,
        [Order(72)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS27 = 88,
        [Order(73)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        TS28 = 89,
        /// <summary>
        /// AL1 to AL8 take 92 to 99, which is 91 plus the suffix (AL5 = 96), skipping 90 and 91;
        /// none of them is tagged for DP3000G.
        /// </summary>
        [Order(74)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL1 = 92,
        [Order(75)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL2 = 93,
        [Order(76)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL3 = 94,
        [Order(77)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL4 = 95,
        [Order(78)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL5 = 96,
        [Order(79)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL6 = 97,
        [Order(80)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL7 = 98,
        /// <summary>
        /// AL8 comes last and holds both the highest value, 99, and the highest Order, 81.
        /// </summary>
        [Order(81)]
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]
        AL8 = 99,
    }
}
