// Stand-in for the ASCOM platform (ASCOM.DriverAccess.Telescope, which reaches a mount through
// its installed driver). This one is a simulated mount, written from the calls that the program's
// AJTASCOM.AscomClass makes. Its site is read from the environment variable GALVANIX_ASCOM_SITE as
// "latitude,longitude" in degrees, north and east positive; without it the site is Greenwich
// (51.48, 0).
using System;
using System.Globalization;
using System.Threading;

namespace ASCOM.DriverAccess
{
    /// <summary>
    /// Simulated mount. It starts on the meridian at Dec 0. A slew moves RA/Dec to the target in
    /// SlewSeconds (RA the shorter way round); SlewToCoordinates returns when the mount has
    /// arrived, as the platform's does, and Slewing is true meanwhile. Azimuth and Altitude follow
    /// from RA/Dec, the site and the local sidereal time of the clock.
    /// </summary>
    public class Telescope
    {
        private const string SimulatorId = "ScopeSim.Telescope";
        private const double SlewSeconds = 3.0;
        private const double Rad = Math.PI / 180.0;

        private readonly double latitude = 51.48;
        private readonly double longitude = 0.0;
        private double raFrom, decFrom, raTo, decTo;
        private DateTime slewStart = DateTime.MinValue;

        /// <summary>
        /// Returns the id of the simulated mount; no chooser is shown.
        /// </summary>
        public static string Choose(string progId)
        {
            return SimulatorId;
        }

        public Telescope(string progId)
        {
            string site = Environment.GetEnvironmentVariable("GALVANIX_ASCOM_SITE");
            if (!string.IsNullOrEmpty(site))
            {
                string[] parts = site.Split(',');
                latitude = double.Parse(parts[0], CultureInfo.InvariantCulture);
                longitude = double.Parse(parts[1], CultureInfo.InvariantCulture);
            }
            raFrom = raTo = SiderealTime();
        }

        public bool Connected { get; set; }

        public bool Tracking { get; set; }

        public bool Slewing
        {
            get { return (DateTime.UtcNow - slewStart).TotalSeconds < SlewSeconds; }
        }

        /// <summary>
        /// Hours, 0 to 24.
        /// </summary>
        public double RightAscension
        {
            get
            {
                double way = ((raTo - raFrom) % 24.0 + 36.0) % 24.0 - 12.0;
                return ((raFrom + Done() * way) % 24.0 + 24.0) % 24.0;
            }
        }

        /// <summary>
        /// Degrees.
        /// </summary>
        public double Declination
        {
            get { return decFrom + Done() * (decTo - decFrom); }
        }

        /// <summary>
        /// Degrees from north through east.
        /// </summary>
        public double Azimuth
        {
            get
            {
                double ha = (SiderealTime() - RightAscension) * 15.0 * Rad, dec = Declination * Rad, lat = latitude * Rad;
                double az = Math.Atan2(-Math.Cos(dec) * Math.Sin(ha), Math.Sin(dec) * Math.Cos(lat) - Math.Cos(dec) * Math.Cos(ha) * Math.Sin(lat));
                return (az / Rad + 360.0) % 360.0;
            }
        }

        /// <summary>
        /// Degrees above the horizon.
        /// </summary>
        public double Altitude
        {
            get
            {
                double ha = (SiderealTime() - RightAscension) * 15.0 * Rad, dec = Declination * Rad, lat = latitude * Rad;
                return Math.Asin(Math.Sin(lat) * Math.Sin(dec) + Math.Cos(lat) * Math.Cos(dec) * Math.Cos(ha)) / Rad;
            }
        }

        public void SyncToCoordinates(double rightAscension, double declination)
        {
            slewStart = DateTime.MinValue;
            raFrom = raTo = rightAscension;
            decFrom = decTo = declination;
        }

        public void SlewToCoordinates(double rightAscension, double declination)
        {
            raFrom = RightAscension;
            decFrom = Declination;
            raTo = rightAscension;
            decTo = declination;
            slewStart = DateTime.UtcNow;
            while (Slewing)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The share of the current slew done, 0 to 1 (1 when no slew runs).
        /// </summary>
        private double Done()
        {
            return Math.Min(1.0, (DateTime.UtcNow - slewStart).TotalSeconds / SlewSeconds);
        }

        /// <summary>
        /// Local sidereal time in hours, from the clock (mean sidereal time at Greenwich, days since
        /// J2000.0) and the site's longitude.
        /// </summary>
        private double SiderealTime()
        {
            double days = (DateTime.UtcNow - new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc)).TotalDays;
            return ((18.697374558 + 24.06570982441908 * days + longitude / 15.0) % 24.0 + 24.0) % 24.0;
        }
    }
}
