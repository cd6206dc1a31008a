// Stand-in for the ASCOM platform (the enum PierSide of ASCOM.Interface). Only the value that
// the program's AJTASCOM.AscomClass uses is here.
namespace ASCOM.Interface
{
    /// <summary>
    /// The side of the pier the mount's tube is on.
    /// </summary>
    public enum PierSide
    {
        pierUnknown = -1
    }
}
