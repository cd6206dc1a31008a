/*
 * Stand-in for Astro32.dll, the native astronomy library of Astro32Lib.ASTRO32, for the only two
 * functions that GalvaNix reaches: now_mjd and nut_eq (Helper.CorrectPosition and
 * ASTRO32.Precess, when a plate-solved position is brought to the epoch of now).
 * GalvaNix.exe.config maps Astro32.dll to this library under Mono.
 * Day numbers are those of Astro32 (ASTRO32.MJD0, ASTRO32.J2000): days since 1899 Dec 31 12h UT,
 * i.e. the Julian date less 2415020, so that J2000.0 is 36525.
 * Nutation: the largest terms of the IAU 1980 series (amplitudes from 0.0017" up), with the
 * fundamental arguments and the mean obliquity of the IAU; good to about 0.01".
 */
#include <math.h>
#include <sys/time.h>

#define ARCSEC (M_PI / 180.0 / 3600.0)

/* Astro32: the current UTC time as a day number. */
double now_mjd(void)
{
    struct timeval tv;
    gettimeofday(&tv, 0);
    /* The Unix epoch, 1970 Jan 1 0h, is Julian date 2440587.5. */
    return 2440587.5 - 2415020.0 + (tv.tv_sec + tv.tv_usec / 1e6) / 86400.0;
}

/* Multiples of D, M, M', F, Omega; sine amplitude of dpsi and cosine amplitude of deps
 * (0.0001") with their rates per Julian century. */
static const struct { signed char d, m, mp, f, om; double psi, psiT, eps, epsT; } terms[] = {
    { 0, 0, 0, 0, 1, -171996, -174.2, 92025, 8.9 },
    {-2, 0, 0, 2, 2, -13187, -1.6, 5736, -3.1 },
    { 0, 0, 0, 2, 2, -2274, -0.2, 977, -0.5 },
    { 0, 0, 0, 0, 2, 2062, 0.2, -895, 0.5 },
    { 0, 1, 0, 0, 0, 1426, -3.4, 54, -0.1 },
    { 0, 0, 1, 0, 0, 712, 0.1, -7, 0 },
    {-2, 1, 0, 2, 2, -517, 1.2, 224, -0.6 },
    { 0, 0, 0, 2, 1, -386, -0.4, 200, 0 },
    { 0, 0, 1, 2, 2, -301, 0, 129, -0.1 },
    {-2,-1, 0, 2, 2, 217, -0.5, -95, 0.3 },
    {-2, 0, 1, 0, 0, -158, 0, 0, 0 },
    {-2, 0, 0, 2, 1, 129, 0.1, -70, 0 },
    { 0, 0,-1, 2, 2, 123, 0, -53, 0 },
    { 2, 0, 0, 0, 0, 63, 0, 0, 0 },
    { 0, 0, 1, 0, 1, 63, 0.1, -33, 0 },
    { 2, 0,-1, 2, 2, -59, 0, 26, 0 },
    { 0, 0,-1, 0, 1, -58, -0.1, 32, 0 },
    { 0, 0, 1, 2, 1, -51, 0, 27, 0 },
    {-2, 0, 2, 0, 0, 48, 0, 0, 0 },
    { 0, 0,-2, 2, 1, 46, 0, -24, 0 },
    { 2, 0, 0, 2, 2, -38, 0, 16, 0 },
    { 0, 0, 2, 2, 2, -31, 0, 13, 0 },
    { 0, 0, 2, 0, 0, 29, 0, 0, 0 },
    {-2, 0, 1, 2, 2, 29, 0, -12, 0 },
    { 0, 0, 0, 2, 0, 26, 0, 0, 0 },
    {-2, 0, 0, 2, 0, -22, 0, 0, 0 },
    { 0, 0,-1, 2, 1, 21, 0, -10, 0 },
    { 0, 2, 0, 0, 0, 17, -0.1, 0, 0 },
    { 2, 0,-1, 0, 1, 16, 0, -8, 0 },
    {-2, 2, 0, 2, 2, -16, 0.1, 7, 0 },
};

/* Nutation in longitude and obliquity and the mean obliquity (radians) at day number mjd. */
static void nutation(double mjd, double *dpsi, double *deps, double *eps0)
{
    double t = (mjd - 36525.0) / 36525.0, t2 = t * t, t3 = t2 * t;
    double d = (297.85036 + 445267.111480 * t - 0.0019142 * t2 + t3 / 189474.0) * M_PI / 180.0;
    double m = (357.52772 + 35999.050340 * t - 0.0001603 * t2 - t3 / 300000.0) * M_PI / 180.0;
    double mp = (134.96298 + 477198.867398 * t + 0.0086972 * t2 + t3 / 56250.0) * M_PI / 180.0;
    double f = (93.27191 + 483202.017538 * t - 0.0036825 * t2 + t3 / 327270.0) * M_PI / 180.0;
    double om = (125.04452 - 1934.136261 * t + 0.0020708 * t2 + t3 / 450000.0) * M_PI / 180.0;
    unsigned i;
    *dpsi = *deps = 0.0;
    for (i = 0; i < sizeof terms / sizeof terms[0]; i++)
    {
        double arg = terms[i].d * d + terms[i].m * m + terms[i].mp * mp + terms[i].f * f + terms[i].om * om;
        *dpsi += (terms[i].psi + terms[i].psiT * t) * sin(arg);
        *deps += (terms[i].eps + terms[i].epsT * t) * cos(arg);
    }
    *dpsi *= 1e-4 * ARCSEC;
    *deps *= 1e-4 * ARCSEC;
    *eps0 = (84381.448 - 46.8150 * t - 0.00059 * t2 + 0.001813 * t3) * ARCSEC;
}

/* Astro32: corrects, in place, right ascension and declination (radians) of the mean equator
 * and equinox of day number mjd for nutation, giving the true equator and equinox of date:
 * to the mean ecliptic, longitude plus dpsi, back by the true obliquity eps0 + deps. */
void nut_eq(double mjd, double *ra, double *dec)
{
    double dpsi, deps, eps0, x, y, z, yy, zz, xx, eps;
    nutation(mjd, &dpsi, &deps, &eps0);
    x = cos(*dec) * cos(*ra);
    y = cos(*dec) * sin(*ra);
    z = sin(*dec);
    yy = cos(eps0) * y + sin(eps0) * z;
    zz = -sin(eps0) * y + cos(eps0) * z;
    xx = cos(dpsi) * x - sin(dpsi) * yy;
    yy = sin(dpsi) * x + cos(dpsi) * yy;
    eps = eps0 + deps;
    y = cos(eps) * yy - sin(eps) * zz;
    z = sin(eps) * yy + cos(eps) * zz;
    /* The right ascension stays on the branch it came in on (the caller may pass any angle). */
    *ra += remainder(atan2(y, xx) - *ra, 2.0 * M_PI);
    *dec = asin(z);
}
