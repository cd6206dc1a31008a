/*
 * Maps the numeric codes used by the EDSDK camera library onto named enum members for shooting
 * mode, aperture, ISO speed, image format, image quality, camera model and shutter speed. Every
 * enum except ImageFormatDefs gives each member a System.ComponentModel.Description label, which a
 * caller reads by reflecting on that member's field. No code runs here, so the only rules live in
 * the tables: which codes have names, how the codes step from one setting to the next, and where
 * labels repeat so that a label does not lead back to a single code. Shutter speed appears twice
 * with the same codes: TvDefs is labelled for display and TvTimeDefs with bare whole numbers.
 */
using System.Security;

/// <summary>
/// Basic Import file for using the Canon EDSDK.DLL
/// </summary>

namespace EDSDKDefs
{
    // Control of cameras, movies and so on
    #region Camera, Movie
    /// <summary>
    /// Au mode
    /// </summary>
    public enum AEModeDefs : uint
    {
        /// <summary>
        /// Values 0x0 through 0xF are consecutive, so any code in that range casts to a named
        /// member. The Description text is metadata on the field and must be fetched through
        /// reflection, which gives "Program AE" for 0x0.
        /// </summary>
        [System.ComponentModel.Description("Program AE"          )] Program  = 0x0,           //! Program AE.
        [System.ComponentModel.Description("Shutter-Speed Priority AE"   )] Tv       = 0x1,           //! Shutter-speed priority AE.
        [System.ComponentModel.Description("Aperture Priority AE"    )] Av       = 0x2,           //! Aperture priority AE.
        [System.ComponentModel.Description("Manual Exposure"    )] Manual   = 0x3,           //! Manual exposure.
        /// <summary>
        /// Bulb here is code 0x4, while Tv_Bulb in the shutter-speed enums below is 0xc, so the
        /// same word in two enums does not mean the same code.
        /// </summary>
        [System.ComponentModel.Description("Bulb"    )] Bulb     = 0x4,           //! Bulb.
        [System.ComponentModel.Description("Auto Depth-of-Field AE"  )] ADEP     = 0x5,           //! Auto Depth-of-Field AE.
        [System.ComponentModel.Description("Depth-of-Field AE"  )] DEP      = 0x6,           //! Depth-of-Field AE.
        [System.ComponentModel.Description("Camera settings registered" )] Custom   = 0x7,           //! Camera settings registered using the function of My Menu registration itself.
        [System.ComponentModel.Description("Lock"    )] Lock     = 0x8,           //! Lock.
        [System.ComponentModel.Description("Auto")] Green    = 0x9,           //! Auto (green).
        [System.ComponentModel.Description("Night Scene Portrait")] NightPortrait   = 0xA,           //! Night scene Portrait.
        [System.ComponentModel.Description("Sports"  )] Sports   = 0xB,           //! Sports. This can be configured on some models. 
        [System.ComponentModel.Description("Portrait")] Portrait = 0xC,           //! Portrait.
        [System.ComponentModel.Description("Landscape"   )] Landscape = 0xD,           //! Landscape.
        [System.ComponentModel.Description("Close-Up")] Closeup  = 0xE,           //! Close-up.
        [System.ComponentModel.Description("Flash Off" )] FlashOff  = 0xF,           //! Flash Off.
        /// <summary>
        /// The sequence jumps from 0xF to 0x13 and then to 0x15. Casting 0x10, 0x11, 0x12 or 0x14
        /// still yields an AEModeDefs value, but it matches no field, so Enum.IsDefined returns
        /// false and no Description can be found for it.
        /// </summary>
        [System.ComponentModel.Description("Creative Auto")] CreativeAuto = 0x13,    //! Creative Auto. This can be configured on some DIGIC 4 camera models.
        [System.ComponentModel.Description("Photo In Movie")] PhotoInMovie = 0x15    //! Movie Snap Shot. This can be configured on some most camera models.
    };
    /// <summary>
    /// Apeture size
    /// </summary>
    public enum AvDefs : uint
    {
        /// <summary>
        /// Codes that are multiples of 8 carry the whole-stop labels: 0x8 is 1, 0x10 is 1.4, 0x18
        /// is 2, 0x20 is 2.8, and so on up to 0x70 for 91. Each added 8 therefore moves one
        /// labelled stop, and the codes in between hold the intermediate labels.
        /// </summary>
        [System.ComponentModel.Description("1")] Av_1 = 0x8,
        [System.ComponentModel.Description("1.1")] Av_1_1 = 0xB,
        [System.ComponentModel.Description("1.2")] Av_1_2 = 0xC,
        /// <summary>
        /// A "(1/3)" suffix marks a second code that shares the same rounded f-number. Here 0xC
        /// reads 1.2 and 0xD reads 1.2 (1/3), so a display showing only the number cannot tell the
        /// two apart.
        /// </summary>
        [System.ComponentModel.Description("1.2 (1/3)")] Av_1_2_1_3 = 0xD,
        [System.ComponentModel.Description("1.4")] Av_1_4 = 0x10,
        [System.ComponentModel.Description("1.6")] Av_1_6 = 0x13,
        [System.ComponentModel.Description("1.8")] Av_1_8 = 0x14,
        [System.ComponentModel.Description("1.8 (1/3)")] Av_1_8_1_3 = 0x15,
        [System.ComponentModel.Description("2")] Av_2 = 0x18,
        [System.ComponentModel.Description("2.2")] Av_2_2 = 0x1B,
        [System.ComponentModel.Description("2.5")] Av_2_5 = 0x1C,
        [System.ComponentModel.Description("2.5 (1/3)")] Av_2_5_1_3 = 0x1D,
        [System.ComponentModel.Description("2.8")] Av_2_8 = 0x20,
        [System.ComponentModel.Description("3.2")] Av_3_2 = 0x23,
        [System.ComponentModel.Description("3.5")] Av_3_5 = 0x24,
        [System.ComponentModel.Description("3.5 (1/3)")] Av_3_5_1_3 = 0x25,
        [System.ComponentModel.Description("4")] Av_4 = 0x28,
        /// <summary>
        /// Both 0x2B and 0x2C carry the label 4.5, so a search by label finds two members and has
        /// to pick one; going from code to label is still unambiguous.
        /// </summary>
        [System.ComponentModel.Description("4.5")] Av_4_5_1 = 0x2B,
        [System.ComponentModel.Description("4.5")] Av_4_5_2 = 0x2C,
        [System.ComponentModel.Description("5.0")] Av_5_0 = 0x2D,
        [System.ComponentModel.Description("5.6")] Av_5_6 = 0x30,
        [System.ComponentModel.Description("6.3")] Av_6_3 = 0x33,
        [System.ComponentModel.Description("6.7")] Av_6_7 = 0x34,
        [System.ComponentModel.Description("7.1")] Av_7_1 = 0x35,
        [System.ComponentModel.Description("8")] Av_8 = 0x38,
        [System.ComponentModel.Description("9")] Av_9 = 0x3B,
        [System.ComponentModel.Description("9.5")] Av_9_5 = 0x3C,
        [System.ComponentModel.Description("10")] Av_10 = 0x3D,
        [System.ComponentModel.Description("11")] Av_11 = 0x40,
        /// <summary>
        /// Here the suffix sits on the lower code: 0x43 is labelled 13 (1/3) and 0x44 plain 13, the
        /// opposite of the 1.2, 1.8, 2.5 and 3.5 pairs above. Code must not assume the suffixed
        /// entry is the higher one.
        /// </summary>
        [System.ComponentModel.Description("13 (1/3)")] Av_13_1_3 = 0x43,
        [System.ComponentModel.Description("13")] Av_13 = 0x44,
        [System.ComponentModel.Description("14")] Av_14 = 0x45,
        [System.ComponentModel.Description("16")] Av_16 = 0x48,
        [System.ComponentModel.Description("18")] Av_18 = 0x4B,
        [System.ComponentModel.Description("19")] Av_19 = 0x4C,
        [System.ComponentModel.Description("20")] Av_20 = 0x4D,
        [System.ComponentModel.Description("22")] Av_22 = 0x50,
        [System.ComponentModel.Description("25")] Av_25 = 0x53,
        [System.ComponentModel.Description("27")] Av_27 = 0x54,
        [System.ComponentModel.Description("29")] Av_29 = 0x55,
        [System.ComponentModel.Description("32")] Av_32 = 0x58,
        [System.ComponentModel.Description("36")] Av_36 = 0x5B,
        [System.ComponentModel.Description("38")] Av_38 = 0x5C,
        [System.ComponentModel.Description("40")] Av_40 = 0x5D,
        [System.ComponentModel.Description("45")] Av_45 = 0x60,
        [System.ComponentModel.Description("51")] Av_51 = 0x63,
        [System.ComponentModel.Description("54")] Av_54 = 0x64,
        [System.ComponentModel.Description("57")] Av_57 = 0x65,
        [System.ComponentModel.Description("64")] Av_64 = 0x68,
        [System.ComponentModel.Description("72")] Av_72 = 0x6B,
        [System.ComponentModel.Description("76")] Av_76 = 0x6C,
        [System.ComponentModel.Description("80")] Av_80 = 0x6D,
        /// <summary>
        /// 0x70 is the largest aperture code listed, and any higher code casts to an unnamed value
        /// with no label.
        /// </summary>
        [System.ComponentModel.Description("91")] Av_91 = 0x70,
    }
    /// <summary>
    /// ISO speed setting
    /// </summary>
    public enum ISODefs : uint
    {
        /// <summary>
        /// AUTO uses code zero, so a zero-initialised ISODefs field or default(ISODefs) already
        /// reads as AUTO rather than as an unset value.
        /// </summary>
        [System.ComponentModel.Description("AUTO")] ISO_AUTO = 0x00000000,
        [System.ComponentModel.Description("6")] ISO_6 = 0x00000028,
        [System.ComponentModel.Description("12")] ISO_12 = 0x00000030,
        [System.ComponentModel.Description("25")] ISO_25 = 0x00000038,
        [System.ComponentModel.Description("50")] ISO_50 = 0x00000040,
        /// <summary>
        /// From 0x28 (ISO 6), each step of 8 doubles the labelled speed: 0x48 is 100, 0x50 is 200,
        /// 0x58 is 400, and 0x98 is 102400. Between 100 and 1600 the intermediate codes are also
        /// listed; above 1600 only the doubling steps are.
        /// </summary>
        [System.ComponentModel.Description("100")] ISO_100 = 0x00000048,
        [System.ComponentModel.Description("125")] ISO_125 = 0x0000004b,
        [System.ComponentModel.Description("160")] ISO_160 = 0x0000004d,
        [System.ComponentModel.Description("200")] ISO_200 = 0x00000050,
        [System.ComponentModel.Description("250")] ISO_250 = 0x00000053,
        [System.ComponentModel.Description("320")] ISO_320 = 0x00000055,
        [System.ComponentModel.Description("400")] ISO_400 = 0x00000058,
        [System.ComponentModel.Description("500")] ISO_500 = 0x0000005b,
        [System.ComponentModel.Description("640")] ISO_640 = 0x0000005d,
        [System.ComponentModel.Description("800")] ISO_800 = 0x00000060,
        [System.ComponentModel.Description("1000")] ISO_1000 = 0x00000063,
        [System.ComponentModel.Description("1250")] ISO_1250 = 0x00000065,
        [System.ComponentModel.Description("1600")] ISO_1600 = 0x00000068,
        [System.ComponentModel.Description("3200")] ISO_3200 = 0x00000070,
        [System.ComponentModel.Description("6400")] ISO_6400 = 0x00000078,
        [System.ComponentModel.Description("12800")] ISO_12800 = 0x00000080,
        [System.ComponentModel.Description("25600")] ISO_25600 = 0x00000088,
        [System.ComponentModel.Description("51200")] ISO_51200 = 0x00000090,
        [System.ComponentModel.Description("102400")] ISO_102400 = 0x00000098
    };
    /// <summary>
    /// ImageFormat Settings
    /// </summary>
    public enum ImageFormatDefs : int
    {
        /// <summary>
        /// This enum has a signed int base and no Description attributes, so its member names are
        /// its only labels. Unknown is zero and is therefore the default value.
        /// </summary>
        Unknown = 0x00,
        Jpeg = 0x01,
        CRW = 0x02,
        RAW = 0x04,
        /// <summary>
        /// CR2 is 6, which has the same bits set as RAW (4) and CRW (2) combined. Because the enum
        /// has no Flags attribute, compare with == rather than HasFlag: CR2.HasFlag(RAW) is true.
        /// </summary>
        CR2 = 0x06
    }
    /// <summary>
    /// Image Quality settings
    /// </summary>
    public enum ImageQualityDefs : int
    {
        /// <summary>
        /// Each quality code splits into two 16-bit halves: the upper half names the first image
        /// and the lower half the second, with 0xff0f in the lower half when only one image is
        /// written. Large JPEG here is 0x0010ff0f: upper half 0x0010, lower half the empty marker.
        /// </summary>
        [System.ComponentModel.Description("Jpeg Large")] EdsImageQuality_LJ = 0x0010ff0f,
        [System.ComponentModel.Description("Jpeg Middle1")] EdsImageQuality_M1J = 0x0510ff0f,
        [System.ComponentModel.Description("Jpeg Middle2")] EdsImageQuality_M2J = 0x0610ff0f,
        [System.ComponentModel.Description("Jpeg Small")] EdsImageQuality_SJ = 0x0210ff0f,
        [System.ComponentModel.Description("Jpeg Large Fine")] EdsImageQuality_LJF = 0x0013ff0f,
        /// <summary>
        /// In the JPEG-only entries, the size label tracks the first byte and the Fine or Normal
        /// label tracks the second. For the first byte, 0x00 is Large, 0x01 Middle, 0x02 Small,
        /// 0x05 and 0x06 Middle1 and Middle2, and 0x0e Small1. For the second byte, 0x13 is Fine,
        /// 0x12 Normal, and 0x10 carries neither.
        /// </summary>
        [System.ComponentModel.Description("Jpeg Large Normal")] EdsImageQuality_LJN = 0x0012ff0f,
        [System.ComponentModel.Description("Jpeg Middle Fine")] EdsImageQuality_MJF = 0x0113ff0f,
        [System.ComponentModel.Description("Jpeg Middle Normal")] EdsImageQuality_MJN = 0x0112ff0f,
        [System.ComponentModel.Description("Jpeg Small Fine")] EdsImageQuality_SJF = 0x0213ff0f,
        [System.ComponentModel.Description("Jpeg Small Normal")] EdsImageQuality_SJN = 0x0212ff0f,
        [System.ComponentModel.Description("Jpeg Small1 Fine")] EdsImageQuality_S1JF = 0x0e13ff0f,
        [System.ComponentModel.Description("Jpeg Small1 Normal")] EdsImageQuality_S1JN = 0x0e12ff0f,
        [System.ComponentModel.Description("Jpeg Small2")] EdsImageQuality_S2JF = 0x0f13ff0f,
        [System.ComponentModel.Description("Jpeg Small3")] EdsImageQuality_S3JF = 0x1013ff0f,
        /// <summary>
        /// RAW alone puts 0x0064 in the upper half and the same 0xff0f empty marker in the lower
        /// half as the JPEG-only entries.
        /// </summary>
        [System.ComponentModel.Description("RAW")] EdsImageQuality_LR = 0x0064ff0f,
        /// <summary>
        /// A RAW plus JPEG code keeps 0x0064 on top and moves the JPEG code's upper half down.
        /// Large Fine alone is 0x0013ff0f, so RAW plus Large Fine is 0x00640013; likewise Middle
        /// Normal 0x0112ff0f becomes 0x00640112.
        /// </summary>
        [System.ComponentModel.Description("RAW + Jpeg Large Fine")] EdsImageQuality_LRLJF = 0x00640013,
        [System.ComponentModel.Description("RAW + Jpeg Large Normal")] EdsImageQuality_LRLJN = 0x00640012,
        [System.ComponentModel.Description("RAW + Jpeg Middle Fine")] EdsImageQuality_LRMJF = 0x00640113,
        [System.ComponentModel.Description("RAW + Jpeg Middle Normal")] EdsImageQuality_LRMJN = 0x00640112,
        [System.ComponentModel.Description("RAW + Jpeg Small Fine")] EdsImageQuality_LRSJF = 0x00640213,
        [System.ComponentModel.Description("RAW + Jpeg Small Normal")] EdsImageQuality_LRSJN = 0x00640212,
        [System.ComponentModel.Description("RAW + Jpeg Small1 Fine")] EdsImageQuality_LRS1JF = 0x00640e13,
        [System.ComponentModel.Description("RAW + Jpeg Small1 Normal")] EdsImageQuality_LRS1JN = 0x00640e12,
        [System.ComponentModel.Description("RAW + Jpeg Small2")] EdsImageQuality_LRS2JF = 0x00640f13,
        [System.ComponentModel.Description("RAW + Jpeg Small3")] EdsImageQuality_LRS3JF = 0x00641013,
        [System.ComponentModel.Description("RAW + Jpeg Large")] EdsImageQuality_LRLJ = 0x00640010,
        [System.ComponentModel.Description("RAW + Jpeg Middle1")] EdsImageQuality_LRM1J = 0x00640510,
        [System.ComponentModel.Description("RAW + Jpeg Middle2")] EdsImageQuality_LRM2J = 0x00640610,
        [System.ComponentModel.Description("RAW + Jpeg Small")] EdsImageQuality_LRSJ = 0x00640210,
        /// <summary>
        /// The MRAW group repeats the RAW layout with 0x0164 in the upper half, and the SRAW group
        /// below uses 0x0264. The first byte therefore separates the three RAW sizes, while the
        /// lower half pairs in a JPEG code exactly as in the RAW group.
        /// </summary>
        [System.ComponentModel.Description("MRAW(SRAW1)")] EdsImageQuality_MR = 0x0164ff0f,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Large Fine")] EdsImageQuality_MRLJF = 0x01640013,
        [System.ComponentModel.Description("RAW(SRAW1) + Jpeg Large Normal")] EdsImageQuality_MRLJN = 0x01640012,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Middle Fine")] EdsImageQuality_MRMJF = 0x01640113,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Middle Normal")] EdsImageQuality_MRMJN = 0x01640112,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small Fine")] EdsImageQuality_MRSJF = 0x01640213,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small Normal")] EdsImageQuality_MRSJN = 0x01640212,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small1 Fine")] EdsImageQuality_MRS1JF = 0x01640e13,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small1 Norma")] EdsImageQuality_MRS1JN = 0x01640e12,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small1 Normal")] EdsImageQuality_MRS2JF = 0x01640f13,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small2")] EdsImageQuality_MRS3JF = 0x01641013,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Large")] EdsImageQuality_MRLJ = 0x01640010,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Middle1")] EdsImageQuality_MRM1J = 0x01640510,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Middle2")] EdsImageQuality_MRM2J = 0x01640610,
        [System.ComponentModel.Description("MRAW(SRAW1) + Jpeg Small")] EdsImageQuality_MRSJ = 0x01640210,
        [System.ComponentModel.Description("SRAW(SRAW2)")] EdsImageQuality_SR = 0x0264ff0f,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Large Fine")] EdsImageQuality_SRLJF = 0x02640013,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Large Normal")] EdsImageQuality_SRLJN = 0x02640012,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Middle Fine")] EdsImageQuality_SRMJF = 0x02640113,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Middle Normal ")] EdsImageQuality_SRMJN = 0x02640112,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small Fine ")] EdsImageQuality_SRSJF = 0x02640213,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small Normal")] EdsImageQuality_SRSJN = 0x02640212,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small1 Fine")] EdsImageQuality_SRS1JF = 0x02640e13,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small1 Normal")] EdsImageQuality_SRS1JN = 0x02640e12,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small2")] EdsImageQuality_SRS2JF = 0x02640f13,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small3")] EdsImageQuality_SRS3JF = 0x02641013,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Large")] EdsImageQuality_SRLJ = 0x02640010,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Middle1")] EdsImageQuality_SRM1J = 0x02640510,
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Middle2")] EdsImageQuality_SRM2J = 0x02640610,
        /// <summary>
        /// Every value stays below 0x80000000, so all fit the signed int base, and an unchecked
        /// cast from a uint code keeps its bits.
        /// </summary>
        [System.ComponentModel.Description("SRAW(SRAW2) + Jpeg Small")] EdsImageQuality_SRSJ = 0x02640210,

    }
    /// <summary>
    /// Model of Camera
    /// </summary>
    public enum ModelDefs : uint
    {
        /// <summary>
        /// Codes run from 0 to 2, with the full model name in each Description. Any other integer
        /// cast to ModelDefs is unnamed and carries no label.
        /// </summary>
        [System.ComponentModel.Description("Canon EOS 5D Mark II")] Canon5D = 0x0,
        [System.ComponentModel.Description("Canon EOS 40D")] Canon40D = 0x1,
        [System.ComponentModel.Description("Canon EOS 20D")] Canon20D = 0x2
    }
    /// <summary>
    /// TV definitions
    /// </summary>
    public enum TvDefs : uint
    {
        /// <summary>
        /// Bulb takes code 0xc, below the 0x10 of the slowest timed speed. Sorting these values
        /// numerically puts Bulb first, then the speeds from slowest to fastest.
        /// </summary>
        [System.ComponentModel.Description("Bulb")] Tv_Bulb = 0xc,
        /// <summary>
        /// A double quote serves as the seconds mark, escaped with a backslash in the C# literal,
        /// so 30" reads as thirty seconds and 0"5 as half a second. Labels without the mark are
        /// fractions of a second.
        /// </summary>
        [System.ComponentModel.Description("30\"")] Tv_30s = 0x10,
        [System.ComponentModel.Description("25\"")] Tv_25s = 0x13,
        [System.ComponentModel.Description("20\"")] Tv_20s = 0x14,
        [System.ComponentModel.Description("20\" (1/3)")] Tv_20_1_3s = 0x15,
        [System.ComponentModel.Description("15\"")] Tv_15s = 0x18,
        [System.ComponentModel.Description("13\"")] Tv_13s = 0x1b,
        [System.ComponentModel.Description("10\"")] Tv_10s = 0x1c,
        [System.ComponentModel.Description("10\" (1/3)")] Tv_10_1_3s = 0x1d,
        /// <summary>
        /// Each step of 8 halves the labelled time: 0x10 is 30", 0x18 is 15", 0x20 is 8", 0x28 is
        /// 4", 0x30 is 2", and 0x38 is 1". The codes in between hold the intermediate speeds.
        /// </summary>
        [System.ComponentModel.Description("8\"")] Tv_8s = 0x20,
        [System.ComponentModel.Description("6\" (1/3)")] Tv_6_1_3s = 0x23,
        [System.ComponentModel.Description("6\"")] Tv_6s = 0x24,
        [System.ComponentModel.Description("5\"")] Tv_5s = 0x25,
        [System.ComponentModel.Description("4\"")] Tv_4s = 0x28,
        [System.ComponentModel.Description("3\"2")] Tv_3_2s = 0x2b,
        [System.ComponentModel.Description("3\"")] Tv_3s = 0x2c,
        [System.ComponentModel.Description("2\"5")] Tv_2_5s = 0x2d,
        [System.ComponentModel.Description("2\"")] Tv_2s = 0x30,
        [System.ComponentModel.Description("1\"6")] Tv_1_6s = 0x33,
        [System.ComponentModel.Description("1\"5")] Tv_1_5s = 0x34,
        [System.ComponentModel.Description("1\"3")] Tv_1_3s = 0x35,
        [System.ComponentModel.Description("1\"")] Tv_1s = 0x38,
        [System.ComponentModel.Description("0\"8")] Tv_0_8s = 0x3b,
        [System.ComponentModel.Description("0\"7")] Tv_0_7s = 0x3c,
        [System.ComponentModel.Description("0\"6")] Tv_0_6s = 0x3d,
        [System.ComponentModel.Description("0\"5")] Tv_0_5s = 0x40,
        [System.ComponentModel.Description("0\"4")] Tv_0_4s = 0x43,
        [System.ComponentModel.Description("0\"3")] Tv_0_3s = 0x44,
        [System.ComponentModel.Description("0\"3 (1/3)")] Tv_0_3_1_3s = 0x45,
        /// <summary>
        /// From 0x48 the labels switch to fractions of a second, and the halving per 8 continues:
        /// 0x48 is 1/4, 0x50 is 1/8, 0x58 is 1/15, and 0x60 is 1/30.
        /// </summary>
        [System.ComponentModel.Description("1/4")] Tv_1_4 = 0x48,
        [System.ComponentModel.Description("1/5")] Tv_1_5 = 0x4b,
        [System.ComponentModel.Description("1/6")] Tv_1_6 = 0x4c,
        [System.ComponentModel.Description("1/6 (1/3)")] Tv_1_6_1_3 = 0x4d,
        [System.ComponentModel.Description("1/8")] Tv_1_8 = 0x50,
        [System.ComponentModel.Description("1/10 (1/3)")] Tv_1_10_1_3 = 0x53,
        [System.ComponentModel.Description("1/10")] Tv_1_10 = 0x54,
        [System.ComponentModel.Description("1/13")] Tv_1_13 = 0x55,
        [System.ComponentModel.Description("1/15")] Tv_1_15 = 0x58,
        [System.ComponentModel.Description("1/20 (1/3)")] Tv_1_20_1_3 = 0x5b,
        [System.ComponentModel.Description("1/20")] Tv_1_20 = 0x5c,
        [System.ComponentModel.Description("1/25")] Tv_1_25 = 0x5d,
        [System.ComponentModel.Description("1/30")] Tv_1_30 = 0x60,
        [System.ComponentModel.Description("1/40")] Tv_1_40 = 0x63,
        [System.ComponentModel.Description("1/45")] Tv_1_45 = 0x64,
        [System.ComponentModel.Description("1/50")] Tv_1_50 = 0x65,
        [System.ComponentModel.Description("1/60")] Tv_1_60 = 0x68,
        [System.ComponentModel.Description("1/80")] Tv_1_80 = 0x6b,
        [System.ComponentModel.Description("1/90")] Tv_1_90 = 0x6c,
        [System.ComponentModel.Description("1/100")] Tv_1_100 = 0x6d,
        [System.ComponentModel.Description("1/125")] Tv_1_125 = 0x70,
        [System.ComponentModel.Description("1/160")] Tv_1_160 = 0x73,
        [System.ComponentModel.Description("1/180")] Tv_1_180 = 0x74,
        [System.ComponentModel.Description("1/200")] Tv_1_200 = 0x75,
        [System.ComponentModel.Description("1/250")] Tv_1_250 = 0x78,
        [System.ComponentModel.Description("1/320")] Tv_1_320 = 0x7b,
        [System.ComponentModel.Description("1/350")] Tv_1_350 = 0x7c,
        [System.ComponentModel.Description("1/400")] Tv_1_400 = 0x7d,
        [System.ComponentModel.Description("1/500")] Tv_1_500 = 0x80,
        [System.ComponentModel.Description("1/640")] Tv_1_640 = 0x83,
        [System.ComponentModel.Description("1/750")] Tv_1_750 = 0x84,
        [System.ComponentModel.Description("1/800")] Tv_1_800 = 0x85,
        [System.ComponentModel.Description("1/1000")] Tv_1_1000 = 0x88,
        [System.ComponentModel.Description("1/1250")] Tv_1_1250 = 0x8b,
        [System.ComponentModel.Description("1/1500")] Tv_1_1500 = 0x8c,
        [System.ComponentModel.Description("1/1600")] Tv_1_1600 = 0x8d,
        [System.ComponentModel.Description("1/2000")] Tv_1_2000 = 0x90,
        [System.ComponentModel.Description("1/2500")] Tv_1_2500 = 0x93,
        [System.ComponentModel.Description("1/3000")] Tv_1_3000 = 0x94,
        [System.ComponentModel.Description("1/3200")] Tv_1_3200 = 0x95,
        [System.ComponentModel.Description("1/4000")] Tv_1_4000 = 0x98,
        [System.ComponentModel.Description("1/5000")] Tv_1_5000 = 0x9b,
        [System.ComponentModel.Description("1/6000")] Tv_1_6000 = 0x9c,
        [System.ComponentModel.Description("1/6400")] Tv_1_6400 = 0x9d,
        /// <summary>
        /// 0xa0 at 1/8000 is the fastest code listed, and TvTimeDefs below ends at the same code.
        /// </summary>
        [System.ComponentModel.Description("1/8000")] Tv_1_8000 = 0xa0
    }
    /// <summary>
    /// Tv Time Definitions
    /// Returns the decimal value
    /// </summary>
    public enum TvTimeDefs : uint
    {
        /// <summary>
        /// Each TvTimeDefs member repeats the name and code of its TvDefs counterpart, so a value
        /// converts between the two enums with a cast through uint. Only the labels differ: they
        /// are bare whole numbers with no seconds mark or fraction, except Bulb, which stays text
        /// and will not parse as a number.
        /// </summary>
        [System.ComponentModel.Description("Bulb")] Tv_Bulb = 0xc,
        [System.ComponentModel.Description("30")] Tv_30s = 0x10,
        [System.ComponentModel.Description("25")] Tv_25s = 0x13,
        [System.ComponentModel.Description("20")] Tv_20s = 0x14,
        [System.ComponentModel.Description("20")] Tv_20_1_3s = 0x15,
        [System.ComponentModel.Description("15")] Tv_15s = 0x18,
        [System.ComponentModel.Description("13")] Tv_13s = 0x1b,
        [System.ComponentModel.Description("10")] Tv_10s = 0x1c,
        [System.ComponentModel.Description("10")] Tv_10_1_3s = 0x1d,
        [System.ComponentModel.Description("8")] Tv_8s = 0x20,
        [System.ComponentModel.Description("6")] Tv_6_1_3s = 0x23,
        [System.ComponentModel.Description("6")] Tv_6s = 0x24,
        [System.ComponentModel.Description("5")] Tv_5s = 0x25,
        [System.ComponentModel.Description("4")] Tv_4s = 0x28,
        /// <summary>
        /// Fractional second counts get a whole number in the label: 3.2 s reads 3, 2.5 s and 1.6 s
        /// read 2, and 1.3 s reads 1. Distinct codes therefore share labels and cannot be told
        /// apart by label alone.
        /// </summary>
        [System.ComponentModel.Description("3")] Tv_3_2s = 0x2b,
        [System.ComponentModel.Description("3")] Tv_3s = 0x2c,
        [System.ComponentModel.Description("2")] Tv_2_5s = 0x2d,
        [System.ComponentModel.Description("2")] Tv_2s = 0x30,
        [System.ComponentModel.Description("2")] Tv_1_6s = 0x33,
        [System.ComponentModel.Description("2")] Tv_1_5s = 0x34,
        [System.ComponentModel.Description("1")] Tv_1_3s = 0x35,
        [System.ComponentModel.Description("1")] Tv_1s = 0x38,
        [System.ComponentModel.Description("0")] Tv_0_8s = 0x3b,
        /// <summary>
        /// From 0x3c (0.7 s) onward every label is 1, so all these faster speeds, down to 1/8000 at
        /// 0xa0, yield the same number.
        /// </summary>
        [System.ComponentModel.Description("1")] Tv_0_7s = 0x3c,
        [System.ComponentModel.Description("1")] Tv_0_6s = 0x3d,
        [System.ComponentModel.Description("1")] Tv_0_5s = 0x40,
        [System.ComponentModel.Description("1")] Tv_0_4s = 0x43,
        [System.ComponentModel.Description("1")] Tv_0_3s = 0x44,
        [System.ComponentModel.Description("1")] Tv_0_3_1_3s = 0x45,
        [System.ComponentModel.Description("1")] Tv_1_4 = 0x48,
        [System.ComponentModel.Description("1")] Tv_1_5 = 0x4b,
        [System.ComponentModel.Description("1")] Tv_1_6 = 0x4c,
        [System.ComponentModel.Description("1")] Tv_1_6_1_3 = 0x4d,
        [System.ComponentModel.Description("1")] Tv_1_8 = 0x50,
        [System.ComponentModel.Description("1")] Tv_1_10_1_3 = 0x53,
        [System.ComponentModel.Description("1")] Tv_1_10 = 0x54,
        [System.ComponentModel.Description("1")] Tv_1_13 = 0x55,
        [System.ComponentModel.Description("1")] Tv_1_15 = 0x58,
        [System.ComponentModel.Description("1")] Tv_1_20_1_3 = 0x5b,
        [System.ComponentModel.Description("1")] Tv_1_20 = 0x5c,
        [System.ComponentModel.Description("1")] Tv_1_25 = 0x5d,
        [System.ComponentModel.Description("1")] Tv_1_30 = 0x60,
        [System.ComponentModel.Description("1")] Tv_1_40 = 0x63,
        [System.ComponentModel.Description("1")] Tv_1_45 = 0x64,
        [System.ComponentModel.Description("1")] Tv_1_50 = 0x65,
        [System.ComponentModel.Description("1")] Tv_1_60 = 0x68,
        [System.ComponentModel.Description("1")] Tv_1_80 = 0x6b,
        [System.ComponentModel.Description("1")] Tv_1_90 = 0x6c,
        [System.ComponentModel.Description("1")] Tv_1_100 = 0x6d,
        [System.ComponentModel.Description("1")] Tv_1_125 = 0x70,
        [System.ComponentModel.Description("1")] Tv_1_160 = 0x73,
        [System.ComponentModel.Description("1")] Tv_1_180 = 0x74,
        [System.ComponentModel.Description("1")] Tv_1_200 = 0x75,
        [System.ComponentModel.Description("1")] Tv_1_250 = 0x78,
        [System.ComponentModel.Description("1")] Tv_1_320 = 0x7b,
        [System.ComponentModel.Description("1")] Tv_1_350 = 0x7c,
        [System.ComponentModel.Description("1")] Tv_1_400 = 0x7d,
        [System.ComponentModel.Description("1")] Tv_1_500 = 0x80,
        [System.ComponentModel.Description("1")] Tv_1_640 = 0x83,
        [System.ComponentModel.Description("1")] Tv_1_750 = 0x84,
        [System.ComponentModel.Description("1")] Tv_1_800 = 0x85,
        [System.ComponentModel.Description("1")] Tv_1_1000 = 0x88,
        [System.ComponentModel.Description("1")] Tv_1_1250 = 0x8b,
        [System.ComponentModel.Description("1")] Tv_1_1500 = 0x8c,
        [System.ComponentModel.Description("1")] Tv_1_1600 = 0x8d,
        [System.ComponentModel.Description("1")] Tv_1_2000 = 0x90,
        [System.ComponentModel.Description("1")] Tv_1_2500 = 0x93,
        [System.ComponentModel.Description("1")] Tv_1_3000 = 0x94,
        [System.ComponentModel.Description("1")] Tv_1_3200 = 0x95,
        [System.ComponentModel.Description("1")] Tv_1_4000 = 0x98,
        [System.ComponentModel.Description("1")] Tv_1_5000 = 0x9b,
        [System.ComponentModel.Description("1")] Tv_1_6000 = 0x9c,
        [System.ComponentModel.Description("1")] Tv_1_6400 = 0x9d,
        [System.ComponentModel.Description("1")] Tv_1_8000 = 0xa0
    }
    #endregion
}
