using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using AJTDefinitions;
using EDSDKLib;

namespace AJTFOV
{
    /// <summary>
    /// Field of view, pixel size and pixel count of the camera models, from the published sensor
    /// specifications of each model.
    /// </summary>
    public static class FOV
    {
        struct Sensor
        {
            public double Width, Height, PixelSize;
            public int PixelsX, PixelsY;

            public Sensor(double width, double height, int pixelsX, int pixelsY, double pixelSize)
            {
                Width = width;
                Height = height;
                PixelsX = pixelsX;
                PixelsY = pixelsY;
                PixelSize = pixelSize;
            }
        }

        /// <summary>
        /// Sensor width and height in mm, pixel count and pixel pitch in µm, in the order of
        /// AJTDefs.Cameratypes (index 0, unknown, has no sensor).
        /// </summary>
        static readonly Sensor[] sensors =
        {
            new Sensor(0, 0, 0, 0, 0),
            new Sensor(22.7, 15.1, 3072, 2048, 7.4),    // 10D
            new Sensor(22.5, 15.0, 3504, 2336, 6.4),    // 20D
            new Sensor(22.5, 15.0, 3504, 2336, 6.4),    // 30D
            new Sensor(22.2, 14.8, 3888, 2592, 5.7),    // 40D
            new Sensor(22.3, 14.9, 4752, 3168, 4.7),    // 50D
            new Sensor(22.3, 14.9, 5184, 3456, 4.3),    // 60D
            new Sensor(22.5, 15.0, 5472, 3648, 4.1),    // 70D
            new Sensor(22.7, 15.1, 3072, 2048, 7.4),    // 300D
            new Sensor(22.2, 14.8, 3456, 2304, 6.4),    // 350D
            new Sensor(22.2, 14.8, 3888, 2592, 5.7),    // 400D
            new Sensor(22.2, 14.8, 4272, 2848, 5.2),    // 450D
            new Sensor(22.3, 14.9, 4752, 3168, 4.7),    // 500D
            new Sensor(22.3, 14.9, 5184, 3456, 4.3),    // 550D
            new Sensor(22.3, 14.9, 5184, 3456, 4.3),    // 600D
            new Sensor(22.2, 14.8, 3888, 2592, 5.7),    // 1000D
            new Sensor(22.2, 14.7, 4272, 2848, 5.2),    // 1100D
            new Sensor(35.8, 23.9, 4368, 2912, 8.2),    // 5D
            new Sensor(36.0, 24.0, 5616, 3744, 6.4),    // 5D Mark II
            new Sensor(22.3, 14.9, 5184, 3456, 4.3),    // 7D
            new Sensor(36.0, 24.0, 4992, 3328, 7.2),    // 1Ds Mark II
            new Sensor(28.1, 18.7, 3888, 2592, 7.2),    // 1D Mark III
            new Sensor(36.0, 24.0, 5616, 3744, 6.4),    // 1Ds Mark III
            new Sensor(22.3, 14.9, 5184, 3456, 4.3),    // 650D
            new Sensor(36.0, 24.0, 5760, 3840, 6.25),   // 5D Mark III
            new Sensor(36.0, 24.0, 5184, 3456, 6.9),    // 1D X
            new Sensor(22.3, 14.9, 5184, 3456, 4.3),    // 700D
            new Sensor(22.3, 14.9, 5184, 3456, 4.3)     // 100D
        };

        /// <summary>
        /// The camera names of AJTDefs.Cameratypes in its order, so that a combo box index is the
        /// camera type.
        /// </summary>
        public static string[] GetCamTypes()
        {
            return typeof(AJTDefs.Cameratypes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .OrderBy(f => (int)f.GetValue(null))
                .Select(f => f.GetCustomAttribute<DescriptionAttribute>().Description)
                .ToArray();
        }

        /// <summary>
        /// Field of view in degrees across the sensor's width (FovRect) and height (FovDec), and
        /// arcseconds per pixel, of a camera type at a focal length in mm.
        /// </summary>
        public static FieldOfView CalculateFoV(int cam, int focalLength)
        {
            Sensor sensor = sensors[cam];
            FieldOfView fov = new FieldOfView();
            fov.FocalLengthInt = focalLength;
            fov.FocalLength = focalLength.ToString();
            fov.FovRectDouble = 2 * Math.Atan(sensor.Width / (2.0 * focalLength)) * 180 / Math.PI;
            fov.FovDecDouble = 2 * Math.Atan(sensor.Height / (2.0 * focalLength)) * 180 / Math.PI;
            // 206.265 arcseconds per radian divided by 1000 for µm over mm.
            fov.ResolutionPerPixelDouble = 206.265 * sensor.PixelSize / focalLength;
            fov.FovRect = fov.FovRectDouble.ToString("0.00") + "°";
            fov.FovDec = fov.FovDecDouble.ToString("0.00") + "°";
            fov.ResolutionPerPixel = fov.ResolutionPerPixelDouble.ToString("0.00") + "\"";
            return fov;
        }

        /// <summary>
        /// Pixel pitch of a camera type in µm.
        /// </summary>
        public static double GetChipPixelSize(int cam)
        {
            return sensors[cam].PixelSize;
        }

        /// <summary>
        /// Pixel count of a camera type's sensor: the coordinate system of its pictures and of its
        /// live-view zoom positions.
        /// </summary>
        public static void GetCoordinateSystem(int cam, out EDSDK.EdsSize size)
        {
            size.width = sensors[cam].PixelsX;
            size.height = sensors[cam].PixelsY;
        }
    }
}
