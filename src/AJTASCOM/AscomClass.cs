/*
 * Wraps one ASCOM telescope driver and one ASCOM focuser driver for the application. It connects
 * either by a given ProgID or through the ASCOM chooser, reads and formats telescope coordinates,
 * switches tracking, and syncs or slews the mount. It also reads focuser capabilities and moves
 * the focuser after range and mode checks. The driver objects are static, so every instance shares
 * them, while the connection flags belong to each instance. A telescope connection starts a
 * one-second timer that repeatedly calls the handler set through SetAscomTimerHandler. Telescope
 * calls need a prior successful connectASCOM, and focuser calls need connectFocuser.
 */
using System;
using ASCOM.DriverAccess;
using System.Windows.Forms;
using System.Threading;
using GalvaNix;
using System.Timers;
using ASCOM.Interface;

namespace AJTASCOM
{
    class AscomClass
    {
        #region Fields

        /// <summary>
        /// Static, so the last used ProgID persists across instances and is preselected when
        /// connectASCOM is called with an empty name.
        /// </summary>
        private static string progID;
        private static string focuserID;
        /// <summary>
        /// Stays null until a connect succeeds, so direct accessors such as checkSlewing throw
        /// NullReferenceException before that.
        /// </summary>
        private static Telescope T;
        private static Focuser F;
        private bool connectedTelescope = false;
        private bool connectedFocuser = false;

        #endregion

        #region Properties

        PierSide pierSide = PierSide.pierUnknown;

        private int _siteNorthSouth;
        public int siteNorthSouth
        {
            get { return _siteNorthSouth; }
            set { _siteNorthSouth = value; }
        }

        #endregion

        #region Ascom timer handler

        public delegate void AscomExtTimerHandler();
        AscomExtTimerHandler ascomExtHandler;

        /// <summary>
        /// Without a SynchronizingObject, System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, so the external handler runs off the UI thread.
        /// </summary>
        System.Timers.Timer AscomTimer = new System.Timers.Timer();
        int prevRa;
        public void SetAscomTimerHandler(AscomExtTimerHandler handler)
        {
            ascomExtHandler = handler;
        }

        #endregion
        #region Telescope Slew functions

        // connect to Telescope
        public String connectASCOM(String telescope)
        {
            try
            {
                // An empty name opens the chooser instead, and a cancelled chooser yields "" and
                // leaves the method without connecting.
                if (telescope != "")
                {
                    progID = telescope;
                }
                else
                {
                    progID = Telescope.Choose(progID);
                }
                if(progID != "")
                {
                    T = new Telescope(progID);
                    T.Connected = true;
                    connectedTelescope = true;

                    // The handler is attached on every successful connect and detached in
                    // disconnectASCOM.
                    AscomTimer.Elapsed += new ElapsedEventHandler(AscomTimerHandler);
                    AscomTimer.Interval = 1000;
                    AscomTimer.Start();
                    prevRa = (int)T.RightAscension;

                    return progID;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ASCOM: " + ex);
            }
            return "";
        }

        // disconnect Telescope
        public void disconnectASCOM()
        {
            // Does nothing unless connectASCOM succeeded on this instance.
            if (checkConnected() == true)
            {
                // The timer is stopped before the driver is released, so no further callback
                // starts against a disposed telescope.
                AscomTimer.Stop();
                AscomTimer.Elapsed -= new ElapsedEventHandler(AscomTimerHandler);
                connectedTelescope = false;
                T.Connected = false;
                T.Dispose();
            }
        }

        // check connection for telescope
        public bool checkConnected()
        {
            return connectedTelescope;
        }

        // get actually coordinates from ASCOM-Telescope
        public bool getPosition(ref AJTDefinitions.AscomInfos ascomInfos)
        {
            try
            {
                // Any failure in RA or Dec stops the periodic timer and returns false, leaving
                // ascomInfos partly filled.
                ascomInfos.rightasc = T.RightAscension;
                ascomInfos.rightascString = Helper.HelperClass.getStringRA(ascomInfos.rightasc);
                ascomInfos.dec = T.Declination;
                ascomInfos.decString = Helper.HelperClass.getStringDEC(ascomInfos.dec);
                // Azimuth and altitude are optional in ASCOM, so a failure here only replaces both
                // strings; numeric fields not yet assigned keep their previous values.
                try
                {
                    // get Azimut and Alt if available
                    ascomInfos.az = T.Azimuth;
                    ascomInfos.azString = Helper.HelperClass.getStringDEC(ascomInfos.az);
                    ascomInfos.alt = T.Altitude;
                    ascomInfos.altString = Helper.HelperClass.getStringDEC(ascomInfos.alt);
                }
                catch
                {
                    ascomInfos.azString = "not implemented";
                    ascomInfos.altString = "not implemented";
                }
                ascomInfos.siteNorthSouth = siteNorthSouth;
                prevRa = (int)T.RightAscension;
            }
            catch
            {
                AscomTimer.Stop();
                return false;
            }
            return true;
        }

        void AscomTimerHandler(Object sender, EventArgs e)
        {
            // Stopping first means a slow external handler cannot be re-entered by the next
            // Elapsed event; the timer restarts only after the callback returns.
            AscomTimer.Stop();
            if (ascomExtHandler != null) ascomExtHandler();
            AscomTimer.Start();
        }

        // for tele
        // check if telescope is slewing
        public bool checkSlewing()
        {
            return T.Slewing;
        }

        // for tele
        // check if telescope is tracking
        public bool checkTracks()
        {
            return T.Tracking;
        }

        //for tele
        // start moving (if park position is on)
        public bool StartTracking()
        {
            // Returns the value of the assignment (always true), not a value read back from the
            // driver.
            return T.Tracking = true;
        }

        // for tele
        // stop moving
        public bool StopTracking()
        {
            return T.Tracking = false;
        }

        // copy ascom infos
        public AJTDefinitions.AscomInfos CopyAscomInfo(AJTDefinitions.AscomInfos source)
        {
            // The freshly created instance is immediately replaced, so the result is whatever
            // source.Clone returns.
            AJTDefinitions.AscomInfos destination = new AJTDefinitions.AscomInfos();
            destination = source.Clone();
            return destination;
        }

        // for tele
        // sync telescope to actual position
        public void setPosition(double ra, double dec)
        {
            // Same driver call as syncToPosition; errors only show a message box and are not
            // returned.
            try { T.SyncToCoordinates(ra, dec); }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
        }

        // for tele
        // move telescope to position
        public void moveToPosition(double ra, double dec)
        {
            // Errors from the slew only show a message box, and the caller gets no failure
            // indication.
            try { T.SlewToCoordinates(ra, dec); }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
        }

        // for tele
        // sync telescope to position
        public void syncToPosition(double ra, double dec)
        {
            try { T.SyncToCoordinates(ra, dec); }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
        }

        #endregion

        #region Focuser functions
        // for focus
        // connect with focuser
        public String connectFocuser(String focuser, bool ask)
        {
            try
            {
                focuserID = focuser;
                // With ask set, the chooser opens preselected with the passed ID, and its result
                // replaces that ID.
                if (ask)
                {
                    focuserID = Focuser.Choose(focuserID);
                }
                // An empty ID returns "" without creating a driver or changing connectedFocuser.
                if (focuserID != "")
                {
                    F = new Focuser(focuserID);
                    F.Link = true;
                    connectedFocuser = true;
                }
                return focuserID;
            }
            catch (Exception ex)
            {
                // Only the inner exception is shown, so when there is none the box holds just the
                // prefix.
                MessageBox.Show("ASCOM Focuser: " + ex.InnerException);
            }
            return "";
        }

        // for focus
        // disconnect from focuser
        public void disconnectFocuser()
        {
            if (connectedFocuser == true)
            {
                try
                {
                    // The flag is cleared before unlinking, so the focuser counts as disconnected
                    // even if Link or Dispose throws.
                    connectedFocuser = false;
                    F.Link = false;
                    F.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("ASCOM Focuser: " + ex);
                }
            }
        }

        // for focus
        // check connection for focus
        public bool checkConnectedFocuser()
        {
            return connectedFocuser;
        }

        // for focus
        // check absolute mode for focus
        public bool checkFocuserAboluteMode()
        {
            // Each query below returns false or 0 on any exception, including a null F before a
            // connect, so those defaults also mean "unknown".
            try { return F.Absolute; }
            catch (Exception ex) { return false; }
        }

        // for focus
        // check temperature compensation for focus
        public bool checkFocuserTempCompAvailable()
        {
            try { return F.TempCompAvailable; }
            catch (Exception ex) { return false; }
        }

        // for focus
        // check temperature compensation for focus
        public bool checkFocuserTempCompActive()
        {
            try { return F.TempComp; }
            catch (Exception ex) { return false; }
        }

        // for focus
        // check temperature compensation for focus
        public bool setFocuserTempComp(bool state)
        {
            try 
            {
                // Returns the requested state, not a value read back from the driver.
                return F.TempComp = state;
            }
            catch (Exception ex) { return false; }
        }
        // for focus
        // get max increment
        public int focuserGetMaxIncrement()
        {
            try { return F.MaxIncrement; }
            catch (Exception ex) { return 0; }
        }

        // for focus
        // get max step setting
        public int focuserGetMaxStep()
        {
            try { return F.MaxStep; }
            catch (Exception ex) { return 0; }
        }

        // for focus
        // get step size setting
        public double focuserGetStepSize()
        {
            try { return F.StepSize; }
            catch (Exception ex) { return 0.0; }
        }

        // for focus
        // Setup
        public bool setupFocuser()
        {
            try 
            {
                // When not connected nothing is shown, yet true is still returned.
                if (connectedFocuser)
                {
                    F.SetupDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("ASCOM Focuser: " + ex);
                return false;
            }
        }

        // for focus
        // move focuser
        public void moveFocuser(int value)
        {
            try
            {
                if (connectedFocuser == false)
                {
                    MessageBox.Show("ASCOM Focuser: Focuser not connected.");
                    return;
                }
                // On an absolute focuser the value is a target position, so the sign is dropped,
                // e.g. -500 moves to position 500; otherwise it is a signed step count.
                if (F.Absolute)
                {
                    F.Move(Math.Abs(value));
                }
                else // relative
                {
                    F.Move(value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ASCOM Focuser: " + ex);
            }
        }

        public void moveFocuser(int value, int absolute)
        {
            try
            {
                if (connectedFocuser == false)
                {
                    MessageBox.Show("ASCOM Focuser: Focuser not connected.");
                    return;
                }
                // A positive absolute flag requests an absolute target, which a relative-only
                // focuser cannot do.
                if (F.Absolute == false && absolute > 0)
                {
                    MessageBox.Show("ASCOM Focuser: Focuser doesn't support absolute mode.");
                    return;
                }
                // For relative focusers the step count is checked against MaxIncrement from above,
                // e.g. with MaxIncrement 1000 a value of 1500 is refused.
                if (F.Absolute == false && value > F.MaxIncrement)
                {
                    MessageBox.Show("ASCOM Focuser: Max increment value is " + F.MaxIncrement);
                    return;
                }
                if (F.Absolute)
                {
                    if (absolute > 0) // absolute
                    {
                        F.Move(Math.Abs(value));
                    }
                    else // relative
                    {
                        // Relative moves on an absolute focuser become a clamped target, e.g.
                        // Position 9800, value 500, MaxStep 10000 gives 10300, then 10000.
                        int newPosition = F.Position + value;
                        if (newPosition > F.MaxStep)
                            newPosition = F.MaxStep;
                        if (newPosition < 0)
                            newPosition = 0;
                        F.Move(newPosition);
                    }
                }
                else
                {
                    F.Move(value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ASCOM Focuser: " + ex);
            }
        }

        // for focus
        // get focuser position
        public int getFocuserPosition(ref AJTLED led, ref AJTTextbox tb)
        {
            int pos;
            try
            {
                // Returns 0 without touching the controls when not connected; 0 is also returned
                // for unsupported or failed reads, so it cannot be told apart from a real position
                // 0.
                if (connectedFocuser == false)
                {
                    return 0;
                }
                if (F.Absolute == false)
                {
                    led.Text = "not supported";
                    tb.Text = "not supported";
                    return 0;
                }
                pos = F.Position;
                led.Text = pos.ToString();
                tb.Text = pos.ToString();
                return pos;
            }
            catch (Exception ex)
            {
                // A failed Position read is shown as "Moving" in both controls.
                led.Text = "Moving";
                tb.Text = "Moving";
                return 0;
            }
        }

        // for focus
        // interrupt move focuser
        public void focuserStop()
        {
            if (connectedFocuser == false)
            {
                MessageBox.Show("ASCOM Focuser: Focuser not connected.");
                return;
            }
            // No try block here, so exceptions from Halt reach the caller.
            F.Halt();
        }

        #endregion
    }
}
