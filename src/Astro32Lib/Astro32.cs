/*
 * Declares entry points of the native Astro32.dll and adds managed helpers around them. The
 * degree, hour and radian helpers convert through one another; for example, hrrad goes from hours
 * to degrees to radians. Precess takes right ascension in hours and declination in degrees and
 * turns them into a unit vector. It rotates that vector with the matrix premat fills for the two
 * equinoxes, passes the resulting angles through the native nut_eq at the current date, and
 * converts back to hours and degrees.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Astro32Lib
{
    public static class ASTRO32
    {
        /// <summary>
        /// PI is cut to 15 significant digits, so degrad and raddeg differ from results based on
        /// Math.PI in the last digits.
        /// </summary>
        public const double PI = 3.14159265358979;
        public const double SIDRATE = 0.9972695677;
        /// <summary>
        /// 86400, the number of seconds in one day.
        /// </summary>
        public const int SPD = (24 * 3600);
        public const int MJD0 = 2415020;
        public const int J2000 = 36525;
        public const int DATE_YMD = 0;
        public const int DATE_MDY = 1;
        public const int DATE_DMY = 2;
        public const int DATE_UTCTZ = 3;
        public const int DATE_LOCALTZ = 4;
        /// <summary>
        /// These factors are rounded: DEG_RAD is π/180, RAD_DEG is 180/π, SEC_RAD is one arcsecond,
        /// π/(180·3600), HRS_RAD is 15° in radians and RAD_HRS is its inverse.
        /// </summary>
        public const double DEG_RAD = 0.0174532925;
        public const double SEC_RAD = 4.848136805555555e-06;
        public const double RAD_DEG = 57.2957795;
        public const double HRS_RAD = 0.2617993881;
        public const double RAD_HRS = 3.81971863;

        /// <summary>
        /// Each extern is bound by name to Astro32.dll on its first call. A missing DLL or entry
        /// point therefore shows up only then, as DllNotFoundException or
        /// EntryPointNotFoundException.
        /// </summary>
        [DllImport("Astro32.dll")]
        public static extern void aa_hadec(double lat,
                                               double Alt,
                                               double Az,
                                               ref double ha,
                                               ref double DEC);
        [DllImport("Astro32.dll")]
        public static extern void cal_mjd(long mn,
                                             double dy,
                                             long yr,
                                             ref double mjd);
        [DllImport("Astro32.dll")]
        public static extern double delra(double dRA);
        [DllImport("Astro32.dll")]
        public static extern double delta_t(double mjd);
        /// <summary>
        /// A StringBuilder argument is marshalled as a writable buffer limited by its Capacity, so
        /// callers must size it before the call.
        /// </summary>
        [DllImport("Astro32.dll")]
        public static extern void fmt_mjd(StringBuilder buf,
                                              double mjd,
                                              long pref);
        [DllImport("Astro32.dll")]
        public static extern void fmt_sexa(StringBuilder buf,
                                               double val,
                                               long w,
                                               long fracbase);
        [DllImport("Astro32.dll")]
        public static extern void gst_utc(double mjd,
                                              double gst,
                                              ref double utc);
        [DllImport("Astro32.dll")]
        public static extern void hadec_aa(double lat,
                                               double ha,
                                               double DEC,
                                               ref double Alt,
                                               ref double Az);
        [DllImport("Astro32.dll")]
        public static extern double mjd_2000();
        [DllImport("Astro32.dll")]
        public static extern void mjd_cal(double mjd,
                                             ref long mn,
                                             ref double dy,
                                             ref long yr);
        [DllImport("Astro32.dll")]
        public static extern double mjd_day(double jd);
        [DllImport("Astro32.dll")]
        public static extern long mjd_dow(double mjd,
                                               long dow);
        [DllImport("Astro32.dll")]
        public static extern void mjd_dpm(double mjd,
                                             ref long ndays);
        [DllImport("Astro32.dll")]
        public static extern double mjd_hr(double jd);
        [DllImport("Astro32.dll")]
        public static extern void mjd_year(double mjd,
                                              ref double yr);
        [DllImport("Astro32.dll")]
        public static extern double now_lst(double lng);
        [DllImport("Astro32.dll")]
        public static extern double now_mjd();
        [DllImport("Astro32.dll")]
        public static extern void nut_eq(double mjd,
                                             ref double RA,
                                             ref double DEC);
        [DllImport("Astro32.dll")]
        public static extern void nut(double mjd,
                                          ref double deps,
                                          ref double dpsi);
        [DllImport("Astro32.dll")]
        public static extern void obliq(double mjd,
                                            ref double eps);
        [DllImport("Astro32.dll")]
        public static extern void range(ref double v,
                                            double r);
        [DllImport("Astro32.dll")]
        public static extern void refract(double pr,
                                              double tr,
                                              double ta,
                                              ref double aa);
        [DllImport("Astro32.dll")]
        public static extern void scn_date(string dtstr,
                                               ref long m,
                                               ref double d,
                                               ref long Y,
                                               long pref);
        [DllImport("Astro32.dll")]
        public static extern void rnd_second(ref double t);
        [DllImport("Astro32.dll")]
        public static extern long tz_name(StringBuilder buf,
                                              long pref);
        [DllImport("Astro32.dll")]
        public static extern void unrefract(double pr,
                                                double tr,
                                                double aa,
                                                ref double ta);
        [DllImport("Astro32.dll")]
        public static extern void utc_gst(double mjd,
                                              double utc,
                                              ref double gst);
        [DllImport("Astro32.dll")]
        public static extern long utc_offs();
        [DllImport("Astro32.dll")]
        public static extern void year_mjd(double Y,
                                               ref double mjd);

        public static double degrad(double d)
        { return (d * PI / 180.0); }

        public static double raddeg(double r)
        { return (r * 180 / PI); }

        public static double hrdeg(double h)
        { return (h * 15); }

        public static double deghr(double d)
        { return (d / 15); }

        /// <summary>
        /// Chains the helpers: 6 h becomes 90°, which becomes π/2 rad.
        /// </summary>
        public static double hrrad(double h)
        { return (degrad(hrdeg(h))); }

        /// <summary>
        /// The inverse chain: π rad becomes 180°, which becomes 12 h.
        /// </summary>
        public static double radhr(double r)
        { return (deghr(raddeg(r))); }

        public static void Precess(ref double RAsc, ref double DEC, double equinox1, double equinox2)
        {
            double A, B, C, D, E, F, H, I;
            double[,] R = new double[3, 3];
            // Multiplying the hours by 15 gives degrees, which are then turned into radians, so 6
            // h becomes 90°, or π/2.
            H = (double)((RAsc) * 15 * DEG_RAD);
            I = (double)(DEC * DEG_RAD);
            // A, B and C are the Cartesian components of the unit vector for the angles (H, I).
            A = (double)(Math.Cos(H) * Math.Cos(I));
            B = (double)(Math.Sin(H) * Math.Cos(I));
            C = (double)(Math.Sin(I));

            premat(equinox1, equinox2, R);

            // Each output component takes the dot product of the input vector with one column of
            // R, so the vector is rotated by the transpose of the matrix that premat builds.
            D = (R[0, 0] * A) + (R[1, 0] * B) + (R[2, 0] * C);
            E = (R[0, 1] * A) + (R[1, 1] * B) + (R[2, 1] * C);
            F = (R[0, 2] * A) + (R[1, 2] * B) + (R[2, 2] * C);
            // Atan of the ratio returns angles between −90° and +90° only; the quadrant is
            // restored further down from the signs of D and E. At a pole, D and E are both 0, so
            // 0/0 gives NaN and the right ascension comes out as NaN.
            H = Math.Atan(E / D);
            I = Math.Asin(F);

            // Nutation is evaluated at the current date from now_mjd, not at equinox2, so
            // identical inputs give slightly different results on different days.
            nut_eq(now_mjd(), ref H , ref I);
            DEC = I / DEG_RAD;
            RAsc = H / DEG_RAD;
            // Quadrant fix, ignoring the small nutation change: D = −0.5 and E = 0.5 give atan
            // −45°, plus 180° is 135°, which is 9 h. D = 0.5 and E = −0.5 give −45°, plus 360° is
            // 315°, which is 21 h.
            if (D < 0.0) RAsc = RAsc + 180.0;
            if (E < 0.0 && D > 0.0) RAsc = RAsc + 360.0;
            RAsc = RAsc / 15.0;
            // Only values above 24 wrap around; exactly 24.0 is left as it is.
            if (RAsc > 24.0) RAsc = RAsc - 24.0;
        }

        /// <summary>
        /// Fills all nine cells of r, so the caller must allocate r as at least 3×3.
        /// </summary>
        public static void premat(double equinox1, double equinox2, double[,] r)
        {
            double T, TAS, A, B, C;
            double a, b, c, d, e;
            // T is the span between the two equinoxes and TAS is the distance of equinox1 from
            // 2000.0, both divided by 1000. With equinoxes given as years, both are in millennia.
            T = 0.001 * (equinox2 - equinox1);
            TAS = 0.001 * (equinox1 - 2000.0);

            // Three rotation angles are computed as polynomials in arcseconds and turned into
            // radians by SEC_RAD. A starts from B and adds a term in T squared.
            B = SEC_RAD * T * (23062.181 + TAS * (139.656 + 0.0139 * TAS) + T * (30.188 - 0.344 * TAS + 17.998 * T));
            A = SEC_RAD * T * T * (79.28 + 0.41 * TAS + 0.205 * T) + B;
            C = SEC_RAD * T * (20043.109 - TAS * (85.33 + 0.217 * TAS) + T * (-42.665 - 0.217 * TAS - 41.833 * T));

            a = Math.Sin(B); b = Math.Sin(A); c = Math.Sin(C);
            // T is reused here to hold cos(C), so after this line it no longer holds the interval.
            d = Math.Cos(B); e = Math.Cos(A); T = Math.Cos(C);

            // When equinox1 equals equinox2, T is 0 and all three angles are 0. The sines are then
            // 0 and the cosines 1, so r becomes the identity matrix and Precess changes the
            // coordinates only through nutation.
            r[0, 0] = d * e * T - a * b;
            r[0, 1] = a * e + d * b * T;
            r[0, 2] = d * c;
            r[1, 0] = -d * b - a * e * T;
            r[1, 1] = d * e - a * b * T;
            r[1, 2] = -a * c;
            r[2, 0] = -e * c;
            r[2, 1] = -b * c;
            r[2, 2] = T;
        }

    }
}
