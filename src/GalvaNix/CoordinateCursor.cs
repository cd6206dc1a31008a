namespace GalvaNix
{
    /// <summary>
    /// The cursor that reads sky coordinates over the pictures. The form calls Init once, right
    /// after InitializeComponent, and nothing else of it: the live view sets its own cross cursor
    /// (AstroToolsForm.MainButtons.cs) and the form draws the coordinates under the mouse itself
    /// (AstroToolsForm.LiveViewLoop.cs, showMouseCoordinates), so there is nothing left for Init
    /// to prepare.
    /// </summary>
    static class CoordinateCursor
    {
        public static void Init()
        {
        }
    }
}
