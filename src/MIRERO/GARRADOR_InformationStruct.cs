namespace MIRERO
{
    /// <summary>
    /// The session informations of the Informations tab: what GARRADOR_Informations saves, loads
    /// and writes into the sequence log, and what the overlays print.
    /// </summary>
    public struct GARRADOR_InformationStruct
    {
        public string Telescope;
        public int Diameter;
        public int FocalLength;
        public string Filter;
        public string Photograph;
        public string Site;
        public string Version;
        public string RA;
        public string DEC;
        public string FovX;
        public string FovY;
        public string Pixelresolution;
        public string Dithering;
        public string Rotation;
        public string Object;
    }

    /// <summary>
    /// The focuser settings: the focuser's name, its mode and motor direction, the steps of the
    /// six focus buttons (leftleftleft … rightrightright) and the positions p1 to p6.
    /// </summary>
    public struct GARRADOR_InformationStructFocuser
    {
        public string focuser;
        public int settingsmode;
        public int motorDirection;
        public int leftleftleft;
        public int leftleft;
        public int left;
        public int right;
        public int rightright;
        public int rightrightright;
        public int p1;
        public int p2;
        public int p3;
        public int p4;
        public int p5;
        public int p6;
    }
}
