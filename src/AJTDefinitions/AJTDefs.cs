/*
 * Shared definitions for the program: status, focus, calculation and catalog enums, a camera model
 * list whose Description attributes hold display text, and small data holders for coordinates,
 * field of view, catalog objects and thread arguments. AscomInfos and FieldOfView can be copied
 * with Clone, so a caller can keep a snapshot while the original goes on changing. objectElement
 * turns sexagesimal or decimal coordinates into decimal right ascension and declination. It also
 * records which catalog the entry belongs to, given either as the enum or as a short code string.
 */
using System;
using System.Security.Cryptography;

namespace AJTDefinitions
{
    public class AJTDefs
    {
        /// <summary>
        /// Every value is given explicitly from 0 to 5, so numbers that are stored or compared stay
        /// the same if members are reordered.
        /// </summary>
        public enum AstroToolsStatus : uint
        {
            Disconnected = 0,
            Connected = 1,
            LiveView = 2,
            Bulb_SIS = 3,
            Bulb_SEQ = 4,
            /// <summary>
            /// The form is being built and its settings restored; no camera is connected yet.
            /// </summary>
            Initializing = 5
        }
        public enum autoFocusDirection : uint
        {
            near = 0,
            far = 1
        }

        public enum autoFocusMode : uint
        {
            stage1 = 0,
            stage2 = 1,
            stage3 = 2
        }

        /// <summary>
        /// The three pole steps and the three mount steps are numbered 1 to 6 after None. North is
        /// an alias of None, so both names have the value 0 and compare equal.
        /// </summary>
        public enum PoleCalculationMode : uint
        {
            None = 0,
            polePos1 = 1,
            polePos2 = 2,
            polePos3 = 3,
            mountPos1 = 4,
            mountPos2 = 5,
            mountPos3 = 6,
            /// <summary>
            /// The starting value for a site on the northern hemisphere: no measurement running.
            /// </summary>
            North = None
        }

        /// <summary>
        /// Both = 3 equals Orientation | FocalLength numerically (1 | 2), although the enum has no
        /// Flags attribute.
        /// </summary>
        public enum FocOrientationCalculationMode : uint
        {
            None = 0,
            Orientation = 1,
            FocalLength = 2,
            Both = 3,
            /// <summary>
            /// The starting value: nothing is measured until the user asks for it from the menu.
            /// </summary>
            FocLegacyUsingDeclination = None
        }

        /// <summary>
        /// The focus display modes, in the order of the display combo box (Default, Focus finder,
        /// Swap, Color).
        /// </summary>
        public enum FocusDisplayMode : int
        {
            Normal = 0,
            NormalColor = 1,
            Large = 2,
            LargeColor = 3
        }

        public enum FocusColorEnum : uint
        {
            RGB = 0,
            R = 1,
            G = 2,
            B = 3,
            RGB_Lines = 4
        }

        /// <summary>
        /// A plain value type that holds one range in right ascension and one in declination.
        /// Because it is a struct, it is copied on every assignment.
        /// </summary>
        public struct objectSearchRegion
        {
            public double raLow;
            public double raHigh;
            public double decLow;
            public double decHigh;
        }

        /// <summary>
        /// Numbered 0 to 9 with All last. US (0) is also the default value of any catalogs field,
        /// and objectElement falls back to it.
        /// </summary>
        public enum catalogs:int
        {
            US = 0,
            ME = 1,
            NG = 2,
            ST = 3,
            IC = 4,
            SA = 5,
            rN = 6,
            rI = 7,
            CO = 8,
            All = 9
        }

        /// <summary>
        /// Each member carries a Description attribute with the model text, which can be read
        /// through reflection on the enum field. The numbers run from 0 to 27 without gaps, and 0
        /// stands for an unknown model.
        /// </summary>
        public enum Cameratypes : int
        {
            [System.ComponentModel.Description("unknown")]
            Canon_unknown = 0,
            [System.ComponentModel.Description("Canon EOS 10D")]
            Canon_10D = 1,
            [System.ComponentModel.Description("EOS 20D")]
            Canon_20D =2,
            [System.ComponentModel.Description("Canon EOS 30D")]
            Canon_30D =3,
            [System.ComponentModel.Description("Canon EOS 40D")]
            Canon_40D =4,
            [System.ComponentModel.Description("Canon EOS 50D")]
            Canon_50D = 5,
            [System.ComponentModel.Description("Canon EOS 60D")]
            Canon_60D = 6,
            [System.ComponentModel.Description("Canon EOS 70D")]
            Canon_70D =7,
            [System.ComponentModel.Description("Canon EOS 300D")]
            Canon_300D =8,
            [System.ComponentModel.Description("EOS 350D DIGITAL")]
            Canon_350D =9,
            [System.ComponentModel.Description("Canon EOS 400D DIGITAL")]
            Canon_400D =10,
            [System.ComponentModel.Description("Canon EOS 450D")]
            Canon_450D =11,
            [System.ComponentModel.Description("Canon EOS 500D")]
            Canon_500D =12,
            [System.ComponentModel.Description("Canon EOS 550D")]
            Canon_550D =13,
            [System.ComponentModel.Description("Canon EOS 600D")]
            Canon_600D =14,
            [System.ComponentModel.Description("Canon EOS 1000D")]
            Canon_1000D =15,
            [System.ComponentModel.Description("Canon EOS 1100D")]
            Canon_1100D =16,
            [System.ComponentModel.Description("EOS 5D")]
            Canon_5D =17,
            [System.ComponentModel.Description("Canon EOS 5D Mark II")]
            Canon_5D_Mark_II =18,
            [System.ComponentModel.Description("Canon EOS 7D")]
            Canon_7D =19,
            [System.ComponentModel.Description("Canon EOS 1Ds Mark II")]
            Canon_1Ds_Mark_II =20,
            [System.ComponentModel.Description("Canon EOS 1D Mark III")]
            Canon_1D_Mark_III =21,
            [System.ComponentModel.Description("Canon EOS 1Ds Mark III")]
            Canon_1Ds_Mark_III =22,
            [System.ComponentModel.Description("Canon EOS 650D")]
            Canon_650D =23,
            [System.ComponentModel.Description("Canon EOS 5D Mark III")]
            Canon_5D_Mark_III =24,
            [System.ComponentModel.Description("Canon EOS 1D X")]
            Canon_5D_X =25,
            [System.ComponentModel.Description("Canon EOS 700D")]
            Canon_700D =26,
            [System.ComponentModel.Description("Canon EOS 100D")]
            Canon_100D =27
        }


        public AJTDefs()
        { }
    }

    /// <summary>
    /// A mutable holder for one set of equatorial and horizon coordinates with their display
    /// strings, an object name, a scale value and three int settings that the constructor starts at
    /// 1.
    /// </summary>
    public class AscomInfos
    {
        public string rightascString;
        public double rightasc;

        public string decString;
        public double dec;

        public string azString;
        public string altString;
        public double alt;
        /// <summary>
        /// The -1 initializer runs first, but the constructor then sets az to 0.0, so every new
        /// instance starts with az at 0.0.
        /// </summary>
        public double az= -1;

        public string objectName;

        public int siteNorthSouth;
        public int invertRA;
        public int invertDEC;

        public double arcsecPixel;

        /// <summary>
        /// MemberwiseClone copies every field. All fields are numbers or immutable strings, so
        /// changing the copy never changes the original.
        /// </summary>
        public AscomInfos Clone()
        {
            return (AscomInfos)this.MemberwiseClone();
        }

        public AscomInfos()
        {
            rightasc = 0.0;
            dec = 0.0;
            az = 0.0;
            alt = 0.0;
            rightascString = "";
            decString = "";
            azString = "";
            altString = "";
            invertRA = 1;
            invertDEC = 1;
            siteNorthSouth = 1;
        }
    }

    /// <summary>
    /// Most values are kept twice, as display text and as a number (FovRect and FovRectDouble, and
    /// so on). Nothing here keeps each pair in step, so whoever sets one value must also set the
    /// other.
    /// </summary>
    public class FieldOfView
    {
        public string FovRect;
        public double FovRectDouble;
        public string FovDec;
        public double FovDecDouble;
        public string ResolutionPerPixel;
        public double ResolutionPerPixelDouble;
        public string FocalLength;
        public int FocalLengthInt;
        public double rotationAngle;
        public bool flipped;

        /// <summary>
        /// A field-by-field copy like AscomInfos.Clone. The fields are value types or strings, so
        /// the copy does not share changes with the original.
        /// </summary>
        public FieldOfView Clone()
        {
            return (FieldOfView)this.MemberwiseClone();
        }

        public FieldOfView()
        { }

    }

    public class objectElement
    {
        public string name;
        public double ra;
        public double dec;
        public string type;
        public string constellation;
        public double mag;
        public bool positiveDegreeSign;
        public AJTDefs.catalogs catalog;

        /// <summary>
        /// Builds decimal coordinates from sexagesimal parts. For example, 5 h 35 m 17 s gives ra =
        /// 5 + 35/60 + 17/3600 ≈ 5.588.
        /// </summary>
        public objectElement(string objectName, int raHour, int raMinute, int raSecond, int decDegree, bool pDegSign, int decMinute, int decSecond, string objType, string objConstellation, double objMag, AJTDefs.catalogs catName)
        {
            name = objectName;
            ra = raHour + raMinute / 60.0 + raSecond / 3600.0;
            // The sign of the declination is carried by pDegSign because an int decDegree of 0
            // cannot be negative. With pDegSign false, decDegree −5, 23′ and 28″ give −5 − 0.3833
            // − 0.0078 ≈ −5.391, and decDegree 0 with 30′ gives −0.5.
            if (pDegSign)
            {
                dec = decDegree + decMinute / 60.0 + decSecond / 3600.0;
            }
            else
            {
                dec = decDegree - decMinute / 60.0 - decSecond / 3600.0;
            }
            type = objType;
            constellation = objConstellation;
            mag = objMag;
            catalog= catName;
            positiveDegreeSign = pDegSign;
        }

        /// <summary>
        /// Takes coordinates that are already decimal. positiveDegreeSign keeps its default of
        /// false here, whatever the sign of decVal.
        /// </summary>
        public objectElement(string objectName, double raVal,double decVal, string objType, string objConstellation, double objMag, AJTDefs.catalogs catName)
        {
            name = objectName;
            ra = raVal;
            dec = decVal;
            type = objType;
            constellation = objConstellation;
            mag = objMag;
            catalog = catName;
        }

        /// <summary>
        /// A minimal entry with empty type and constellation, magnitude 0.0 and catalog US.
        /// positiveDegreeSign stays false.
        /// </summary>
        public objectElement(string objectName, double raVal, double decVal)
        {
            name = objectName;
            ra = raVal;
            dec = decVal;
            type = "";
            constellation = "";
            mag = 0.0; 
            catalog = AJTDefs.catalogs.US;
        }

        public objectElement(string objectName, double raVal, double decVal,bool pDegSign, string catName)
        {
            name = objectName;
            ra = raVal;
            dec = decVal;
            type = "";
            constellation = "";
            mag = 0.0;
            positiveDegreeSign = pDegSign;
            // Only the codes ME, NG, ST, IC and CO are mapped, and the match is case-sensitive.
            // Any other string, including SA, rN, rI or null, leaves catalog at its default of US.
            switch (catName)
            {
                case "ME":
                    catalog = AJTDefs.catalogs.ME;
                    break;
                case "NG":
                    catalog = AJTDefs.catalogs.NG;
                    break;
                case "ST":
                    catalog = AJTDefs.catalogs.ST;
                    break;
                case "IC":
                    catalog = AJTDefs.catalogs.IC;
                    break;
                case "CO":
                    catalog = AJTDefs.catalogs.CO;
                    break;
            }
        }
    }

    /// <summary>
    /// Pairs a native pointer with a flag so that both travel together as one object, as a
    /// single-argument thread start needs.
    /// </summary>
    public class threadParameter
    {
        public IntPtr directoryItem;
        public bool updateGUI;
        public threadParameter(IntPtr i, bool u)
        {
            updateGUI = u;
            directoryItem = i;
        }
    }
}
