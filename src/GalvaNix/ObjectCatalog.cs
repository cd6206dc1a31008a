using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AJTDefinitions;

namespace GalvaNix
{
    /// <summary>
    /// The program's object catalog: Messier, NGC and IC objects and bright named stars, read from
    /// ObjectCatalog.csv in the program's folder. The objects are shared by every instance, so the
    /// form's Load makes them visible to the display's instance too; until then the catalog is
    /// empty.
    /// </summary>
    public class ObjectCatalog
    {
        private const string FILE_NAME = "ObjectCatalog.csv";

        private static List<objectElement> objects = new List<objectElement>();

        public ObjectCatalog()
        {
        }

        /// <summary>
        /// Reads the catalog file beside the program and returns the number of objects. A line
        /// reads name,ra,dec,type,constellation,mag,catalog with ra as hh:mm:ss (J2000), dec as
        /// ±dd:mm:ss and catalog as ME, NG, IC or ST; the first line is the header. An empty
        /// magnitude (a nebula without one) reads as 0, as in objectElement's constructors without
        /// one. The new list replaces the old one only when it is complete, so a search during
        /// loading sees the old one.
        /// </summary>
        public int Load()
        {
            List<objectElement> read = new List<objectElement>();
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE_NAME));

            for (int i = 1; i < lines.Length; i++)
            {
                string[] field = lines[i].Split(',');
                string[] ra = field[1].Split(':');
                string[] dec = field[2].TrimStart('+', '-').Split(':');
                // The sign is kept apart from the degrees, so that -00:49:24 stays south.
                bool north = !field[2].StartsWith("-");
                int degree = int.Parse(dec[0]);

                read.Add(new objectElement(field[0], int.Parse(ra[0]), int.Parse(ra[1]), int.Parse(ra[2]),
                    north ? degree : -degree, north, int.Parse(dec[1]), int.Parse(dec[2]),
                    field[3], field[4], field[5].Length == 0 ? 0.0 : double.Parse(field[5], CultureInfo.InvariantCulture),
                    (AJTDefs.catalogs)Enum.Parse(typeof(AJTDefs.catalogs), field[6])));
            }
            objects = read;
            return read.Count;
        }

        /// <summary>
        /// Returns the objects inside the region (ra in decimal hours, dec in degrees, bounds
        /// included). The callers do not wrap the region at 0h and 24h, so raLow may be below 0
        /// and raHigh above 24: an object is tested at its ra and at ra ± 24h.
        /// </summary>
        public List<objectElement> GetObjects(AJTDefs.objectSearchRegion region)
        {
            List<objectElement> found = new List<objectElement>();

            foreach (objectElement oe in objects)
            {
                if (oe.dec >= region.decLow && oe.dec <= region.decHigh &&
                    (InRange(oe.ra, region) || InRange(oe.ra + 24, region) || InRange(oe.ra - 24, region)))
                {
                    found.Add(oe);
                }
            }
            return found;
        }

        private static bool InRange(double ra, AJTDefs.objectSearchRegion region)
        {
            return ra >= region.raLow && ra <= region.raHigh;
        }
    }
}
