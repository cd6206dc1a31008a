/*
 * Reads and writes three "0"/"1" string flags under one per-user registry subkey: an autoguide
 * flag, a dithering flag and a pause flag. createKeys creates or reopens the subkey and resets the
 * dithering and pause flags. The other public methods throw when the subkey is missing, except
 * WaitDithering, which then just returns. Each method opens the subkey afresh, so no key handle is
 * kept between calls. WaitDithering polls the dithering flag twice: first until it leaves "0",
 * then until it leaves "1".
 */
using Microsoft.Win32;
using System;

namespace GalvaNix
{
    class GalvaNixRegistry
    {
        private const string AUTOGUIDE = "AutoGuide";
        private const string DITHERING = "Dithering";
        private const string PAUSE = "Pause";
        private const string SUBKEY =
            @"SOFTWARE\VB and VBA Program Settings\AstroLink\AstroClick";



        /// <summary>
        /// A new subkey gets AutoGuide "0". An existing subkey keeps its AutoGuide value. Dithering
        /// and Pause are reset to "0" in both cases.
        /// </summary>
        public void createKeys()
        {
            RegistryKey astroClickSubKey;

            if (!(SubKeyExist(SUBKEY)))
            {
                astroClickSubKey = Registry.CurrentUser.CreateSubKey(SUBKEY);
                astroClickSubKey.SetValue(AUTOGUIDE, "0");
            }
            else
            {
                // Opened with write access because the SetValue calls below need it; the
                // one-argument OpenSubKey opens read-only.
                astroClickSubKey = Registry.CurrentUser.
                    OpenSubKey(SUBKEY, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            astroClickSubKey.SetValue(DITHERING, "0");
            astroClickSubKey.SetValue(PAUSE, "0");
        }



        /// <summary>
        /// Returns false when OpenSubKey under HKEY_CURRENT_USER yields null, and true otherwise.
        /// </summary>
        private bool SubKeyExist(string Subkey)
        {
            RegistryKey astroClickSubKey = Registry.CurrentUser.OpenSubKey(Subkey);

            if (astroClickSubKey == null)
            {
                return false;
            }

            return true;
        }



        public bool AutoGuiding()
        {
            if (SubKeyExist(SUBKEY))
            {
                RegistryKey astroClickSubKey = Registry.CurrentUser.OpenSubKey(SUBKEY);
                // A missing value comes back as null, matches neither case, and reaches the throw
                // below.
                String autoGuiding = (string) astroClickSubKey.GetValue(AUTOGUIDE);
                switch (autoGuiding)
                {
                    case "0":
                        return false;
                    case "1":
                        return true;
                }
                throw new Exception("Wrong registry value for Autoguiding: " + autoGuiding);
            }

            throw new Exception("Subkey does not exist!");
        }



        public void SetPause()
        {
            if (SubKeyExist(SUBKEY))
            {
                // Write access is requested so SetValue can succeed.
                RegistryKey astroClickSubKey = Registry.CurrentUser.OpenSubKey(SUBKEY,
                    RegistryKeyPermissionCheck.ReadWriteSubTree);
                astroClickSubKey.SetValue(PAUSE, "1");
                return;
            }

            throw new Exception("Subkey does not exist!");
        }



        public void ClearPause()
        {
            if (SubKeyExist(SUBKEY))
            {
                RegistryKey astroClickSubKey = Registry.CurrentUser.OpenSubKey(SUBKEY,
                    RegistryKeyPermissionCheck.ReadWriteSubTree);
                astroClickSubKey.SetValue(PAUSE, "0");
                return;
            }

            throw new Exception("Subkey does not exist!");
        }



        /// <summary>
        /// First phase: up to 10 reads 500 ms apart (about 5 s) waiting for the flag to leave "0".
        /// Second phase: up to 60 reads (about 30 s) waiting for it to leave "1". A value other
        /// than "0" or "1", including null, passes both phases at once.
        /// </summary>
        public void WaitDithering()
        {
            if (SubKeyExist(SUBKEY))
            {
                RegistryKey astroClickSubKey = Registry.CurrentUser.OpenSubKey(SUBKEY);
                string dithering = (string)astroClickSubKey.GetValue(DITHERING);

                int loopCounter = 10;

                while (loopCounter > 0)
                {
                    dithering = (string)astroClickSubKey.GetValue(DITHERING);
                    if (dithering == "0")
                    {
                        System.Threading.Thread.Sleep(500);
                        loopCounter--;
                    }
                    else
                    {
                        // -1 marks "condition met" and stops the loop. A count that runs down to 0
                        // means a timeout.
                        loopCounter = -1;
                    }
                }

                if (loopCounter != -1)
                {
                    throw new Exception("Timeout Dithermaster  dithering!");
                }

                if (dithering == "0")
                {
                    throw new Exception("Dithermaster is not dithering!");
                }

                loopCounter = 60;

                while (loopCounter > 0)
                {
                    dithering = (string)astroClickSubKey.GetValue(DITHERING);
                    if (dithering == "1")
                    {
                        System.Threading.Thread.Sleep(500);
                        loopCounter--;
                    }
                    else
                    {
                        loopCounter = -1;
                    }
                }

                if (loopCounter != -1)
                {
                    throw new Exception("Timeout: Dithermaster did not finish dithering!");
                }
            }
        }



    }
}
