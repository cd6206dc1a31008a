namespace EDSDKDefs
{
    /// <summary>
    /// Steps of the live-view lens drive (the parameter of the camera's DriveLensEvf command):
    /// Near moves the focus closer, Far towards infinity, in small, medium and big steps.
    /// </summary>
    public enum DriveLensEvf : int
    {
        Focus_NearSmall = 0x00000001,
        Focus_NearMedium = 0x00000002,
        Focus_NearBig = 0x00000003,
        Focus_FarSmall = 0x00008001,
        Focus_FarMedium = 0x00008002,
        Focus_FarBig = 0x00008003
    }

    public class EosProperty
    {
        /// <summary>
        /// Where the camera stores a picture (its SaveTo property).
        /// </summary>
        public enum EosSaveTo : uint
        {
            EosSaveTo_Camera = 1,
            EosSaveTo_Host = 2,
            EosSaveTo_Both = 3
        }
    }
}
