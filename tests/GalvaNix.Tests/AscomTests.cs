/*
 * Drives AscomClass against a telescope and a focuser. Each test connects, acts, and then
 * disconnects in a finally block, so a failed assertion still releases the device. Positions are
 * read back into an AscomInfos passed by ref. Focuser reads pass an AJTLED and an AJTTextbox by
 * ref so that getFocuserPosition can fill the textbox. Waits use ManualResetEvent, SpinWait and
 * Thread.Join with timeouts, so a hung device fails the test instead of blocking it.
 */
using System;
using System.Threading;
using AJTASCOM;
using AJTDefinitions;
using Xunit;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The telescope and the focuser through AscomClass, over the stand-in of the ASCOM platform.
    /// </summary>
    public class AscomTests
    {
        [Fact]
        public void TelescopeConnectsAndReportsItsPosition()
        {
            var ascom = new AscomClass();
            var ticked = new ManualResetEvent(false);
            // The handler only sets the event; the wait at the end of the try block passes only if
            // the timer fires within 3 s of connecting.
            ascom.SetAscomTimerHandler(() => ticked.Set());
            // An empty string from connectASCOM counts as a failed connect.
            Assert.NotEqual("", ascom.connectASCOM(""));
            try
            {
                Assert.True(ascom.checkConnected());
                var infos = new AscomInfos();
                Assert.True(ascom.getPosition(ref infos));
                // Right ascension is in hours, so a valid reading lies between 0 and 24.
                Assert.InRange(infos.rightasc, 0.0, 24.0);
                Assert.NotEqual("", infos.rightascString);
                // The altitude string must carry a value, not the "not implemented" placeholder.
                Assert.NotEqual("not implemented", infos.altString);
                Assert.True(ticked.WaitOne(3000));
            }
            finally
            {
                ascom.disconnectASCOM();
            }
            Assert.False(ascom.checkConnected());
        }

        [Fact]
        public void SlewArrivesAtTheTarget()
        {
            var ascom = new AscomClass();
            ascom.connectASCOM("");
            try
            {
                // Syncing at 23.5 h and slewing to 0.5 h crosses the 24 h to 0 h wrap, a one-hour
                // move.
                ascom.syncToPosition(23.5, 10.0);
                // moveToPosition runs on its own thread and is joined later, so the test can poll
                // checkSlewing while the slew is under way.
                var slew = new Thread(() => ascom.moveToPosition(0.5, 20.0));
                slew.Start();
                Assert.True(SpinWait.SpinUntil(() => ascom.checkSlewing(), 2000));
                Assert.True(slew.Join(6000));
                Assert.False(ascom.checkSlewing());
                var infos = new AscomInfos();
                ascom.getPosition(ref infos);
                // Compared to 6 decimal places, so the mount must land on the exact target.
                Assert.Equal(0.5, infos.rightasc, 6);
                Assert.Equal(20.0, infos.dec, 6);
            }
            finally
            {
                ascom.disconnectASCOM();
            }
        }

        [Fact]
        public void SyncSetsThePositionAndTrackingSwitches()
        {
            var ascom = new AscomClass();
            ascom.connectASCOM("");
            try
            {
                ascom.setPosition(6.5, -30.0);
                var infos = new AscomInfos();
                ascom.getPosition(ref infos);
                Assert.Equal(6.5, infos.rightasc, 6);
                Assert.Equal(-30.0, infos.dec, 6);
                ascom.StartTracking();
                Assert.True(ascom.checkTracks());
                ascom.StopTracking();
                Assert.False(ascom.checkTracks());
            }
            finally
            {
                ascom.disconnectASCOM();
            }
        }

        [Fact]
        public void FocuserMovesToATargetAndBySteps()
        {
            var ascom = new AscomClass();
            var led = new AJTLED();
            var tb = new AJTTextbox();
            Assert.NotEqual("", ascom.connectFocuser("", true));
            try
            {
                Assert.True(ascom.setupFocuser());
                int start = ascom.getFocuserPosition(ref led, ref tb);
                // Mode 1 moves to an absolute position, here 400 steps past the start.
                ascom.moveFocuser(start + 400, 1);
                Assert.True(SpinWait.SpinUntil(() => ascom.getFocuserPosition(ref led, ref tb) == start + 400, 3000));
                // The textbox shows the position read, as text.
                Assert.Equal((start + 400).ToString(), tb.Text);
                // Mode 0 moves by a relative amount: start + 400 - 300 gives start + 100.
                ascom.moveFocuser(-300, 0);
                Assert.True(SpinWait.SpinUntil(() => ascom.getFocuserPosition(ref led, ref tb) == start + 100, 3000));
            }
            finally
            {
                ascom.disconnectFocuser();
            }
        }

        [Fact]
        public void FocuserStopsWhereItIs()
        {
            var ascom = new AscomClass();
            var led = new AJTLED();
            var tb = new AJTTextbox();
            ascom.connectFocuser("", true);
            try
            {
                int start = ascom.getFocuserPosition(ref led, ref tb);
                // The target is 5000 steps away, so after 300 ms the move is still in progress
                // when it is stopped.
                ascom.moveFocuser(start + 5000, 1);
                Thread.Sleep(300);
                ascom.focuserStop();
                int stopped = ascom.getFocuserPosition(ref led, ref tb);
                // A strictly intermediate position shows that focuserStop halted the move before
                // the target.
                Assert.InRange(stopped, start + 1, start + 4999);
                Thread.Sleep(300);
                // An unchanged position 300 ms later shows the focuser no longer moves.
                Assert.Equal(stopped, ascom.getFocuserPosition(ref led, ref tb));
            }
            finally
            {
                ascom.disconnectFocuser();
            }
        }

        [Fact]
        public void RelativeFocuserTakesStepsAndShowsNoPosition()
        {
            var ascom = new AscomClass();
            var led = new AJTLED();
            var tb = new AJTTextbox();
            ascom.connectFocuser("FocusSim.Relative", false);
            try
            {
                // The "FocusSim.Relative" driver reports no absolute mode.
                Assert.False(ascom.checkFocuserAboluteMode());
                ascom.moveFocuser(-500, 0);
                // Without an absolute mode, getFocuserPosition returns 0 and writes "not
                // supported" into the textbox.
                Assert.Equal(0, ascom.getFocuserPosition(ref led, ref tb));
                Assert.Equal("not supported", tb.Text);
            }
            finally
            {
                ascom.disconnectFocuser();
            }
        }
    }
}
