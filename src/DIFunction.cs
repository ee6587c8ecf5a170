/*
 * Input function codes written explicitly with gaps (6–12, 14, 20, 22–24, 28–30 and 35–40 are
 * unused), so a value must be taken from its member and not from its position. Most members carry
 * a DeviceType attribute naming which of the five DeviceType members they are tagged with; a
 * member without one has no such list here.
 */
using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// DI1～4端子の割り当て
    /// </summary>
    public enum DIFunction
    {
        /// <summary>
        /// None is the zero value and so default(DIFunction); it lists all five device types.
        /// </summary>
        [DeviceType(DeviceType.DP1000G,DeviceType.DP1000GServo,DeviceType.DP2000G,DeviceType.DP2000GServo,DeviceType.DP3000G)]
        None = 0,
        /// <summary>
        /// Run, Adv and Reset, like Fast below, carry no DeviceType attribute.
        /// </summary>
        Run = 1,
        Adv = 2,
        Reset = 3,
        /// <summary>
        /// Wait is tagged only for DP2000G and DP2000GServo.
        /// </summary>
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]        
        Wait = 4,
        Fast = 5,
        /// <summary>
        /// CrclPls jumps to 13 after Fast = 5 and lists every device type.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        CrclPls = 13,
        /// <summary>
        /// PVHold1 omits DP3000G, and PVHold2 on the next entry carries no attribute at all.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]        
        PVHold1 = 15,
        PVHold2 = 16,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]
        SVHold = 17,
        /// <summary>
        /// Manual1 and Manual2, and AlmAllReset through AL5_8Reset, list the same four types
        /// without DP3000G.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]        
        Manual1 = 18,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]    
        Manual2 = 19,
        /// <summary>
        /// RangeH = 21 is tagged only for the two DP2000G types.
        /// </summary>
        [DeviceType(DeviceType.DP2000G, DeviceType.DP2000GServo)]        
        RangeH = 21,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]        
        AlmAllReset = 25,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]      
        AL1_4Reset = 26,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo)]      
        AL5_8Reset = 27,
        /// <summary>
        /// RunDPI through AdvDPI take 31 to 34 and carry no DeviceType attribute.
        /// </summary>
        RunDPI = 31,
        StopDPI = 32,
        ResetDPI = 33,
        AdvDPI = 34,
        /// <summary>
        /// The ten PtnSelBCD members take consecutive values 41 to 50 in suffix order, and each
        /// lists all five device types.
        /// </summary>
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]        
        PtnSelBCD1 = 41,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]     
        PtnSelBCD2 = 42,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]        
        PtnSelBCD4 = 43,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]        
        PtnSelBCD8 = 44,

        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]        
        PtnSelBCD10 = 45,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]     
        PtnSelBCD20 = 46,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]        
        PtnSelBCD40 = 47,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]      
        PtnSelBCD80 = 48,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]       
        PtnSelBCD100 = 49,
        [DeviceType(DeviceType.DP1000G, DeviceType.DP1000GServo, DeviceType.DP2000G, DeviceType.DP2000GServo, DeviceType.DP3000G)]       
        PtnSelBCD200 = 50,
    }
}
