using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AJTDefinitions;
using Xunit;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The object catalog shipped beside the program: loading it, and its region search.
    /// </summary>
    public class CatalogTests
    {
        static ObjectCatalog Loaded()
        {
            var catalog = new ObjectCatalog();
            catalog.Load();
            return catalog;
        }

        static AJTDefs.objectSearchRegion Region(double raLow, double raHigh, double decLow, double decHigh)
        {
            var region = new AJTDefs.objectSearchRegion();
            region.raLow = raLow;
            region.raHigh = raHigh;
            region.decLow = decLow;
            region.decHigh = decHigh;
            return region;
        }

        [Fact]
        public void ShippedCatalogHoldsTheMessierObjectsAndM42()
        {
            var all = Loaded().GetObjects(Region(0, 24, -90, 90));
            Assert.Equal(110, all.Count(o => o.catalog == AJTDefs.catalogs.ME));
            Assert.Contains(all, o => o.catalog == AJTDefs.catalogs.NG);
            Assert.Contains(all, o => o.catalog == AJTDefs.catalogs.IC);
            Assert.Contains(all, o => o.catalog == AJTDefs.catalogs.ST && o.name == "Polaris");

            var m42 = all.Single(o => o.name == "M42");
            Assert.Equal(5 + 35 / 60.0 + 17 / 3600.0, m42.ra, 6);
            Assert.Equal(-5 - 23 / 60.0 - 28 / 3600.0, m42.dec, 6);
            // A declination just south of the equator keeps its sign.
            Assert.Equal(-(49 / 60.0 + 24 / 3600.0), all.Single(o => o.name == "M2").dec, 6);
        }

        [Fact]
        public void RegionSearchKeepsOnlyTheObjectsInside()
        {
            var names = Loaded().GetObjects(Region(5.5, 5.7, -6, -5)).Select(o => o.name).ToList();
            Assert.Contains("M42", names);
            Assert.Contains("M43", names);
            Assert.DoesNotContain("M1", names);
            // Alnitak is in the RA range but north of it.
            Assert.DoesNotContain("Alnitak", names);
        }

        [Fact]
        public void RegionPastZeroOrTwentyFourHoursGoesOnAtTheOtherSide()
        {
            var catalog = Loaded();
            // Caph is at 0h09m, NGC 7789 at 23h57m, both between +56 and +60 degrees.
            foreach (var region in new[] { Region(-0.2, 0.2, 55, 60), Region(23.8, 24.2, 55, 60) })
            {
                var names = catalog.GetObjects(region).Select(o => o.name).ToList();
                Assert.Contains("Caph", names);
                Assert.Contains("NGC 7789", names);
                Assert.DoesNotContain("Schedar", names);
            }
        }

        [Fact]
        public void ObjectsDrawnAroundThePointingAreThoseOfTheField()
        {
            // A 60D at 50 mm (25 degrees wide): the region that the overlays draw from.
            List<string> Region(double rightasc, double dec)
            {
                var sky = new AscomInfos();
                sky.rightasc = rightasc;
                sky.dec = dec;
                object[] args = { null, sky, AJTFOV.FOV.CalculateFoV((int)AJTDefs.Cameratypes.Canon_60D, 50) };
                typeof(FenlaZo.DisplayInfoClass).GetMethod("calculateSearchRegion", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new FenlaZo.DisplayInfoClass(), args);
                return Loaded().GetObjects((AJTDefs.objectSearchRegion)args[0]).Select(o => o.name).ToList();
            }
            var names = Region(5.588, -5.391);
            Assert.Contains("Rigel", names);
            Assert.Contains("M78", names);
            // Ophiuchus, at 17-18 hours, is on the other side of the sky.
            Assert.DoesNotContain("Cebalrai", names);
            Assert.DoesNotContain("M14", names);
            // On NGC 7789, M103 stands in the field's corner nearer the pole, beside Ruchbah.
            names = Region(23.95, 56.7);
            Assert.Contains("M103", names);
            Assert.Contains("Ruchbah", names);
        }
    }
}
