namespace EDSDKDefs
{
    /// <summary>
    /// Canon's ids of the camera properties whose value lists the form reads (kEdsPropID_*). The
    /// values are the SDK's codes and go to the camera unchanged, so they must not be renumbered.
    /// </summary>
    public enum PropertyID : uint
    {
        ImageQuality = 0x00000100,
        ISOSpeed = 0x00000402,
        Av = 0x00000405,
        Tv = 0x00000406
    }
}
