// Stand-in for the ASCOM platform (ASCOM.DriverAccess.Focuser, which reaches a focuser through
// its installed driver). This one is a simulated focuser, written from the calls that the
// program's AJTASCOM.AscomClass makes. The id "FocusSim.Relative" gives a relative focuser, any
// other id an absolute one.
using System;

namespace ASCOM.DriverAccess
{
    /// <summary>
    /// Simulated focuser. It starts at MaxStep / 2 and moves Speed steps a second. Move takes a
    /// target position on an absolute focuser (kept within 0..MaxStep) and a signed step count on
    /// a relative one (kept within MaxIncrement); it returns at once while the focuser moves.
    /// </summary>
    public class Focuser
    {
        private const string SimulatorId = "FocusSim.Focuser";
        private const string RelativeId = "FocusSim.Relative";
        private const int Speed = 1000;

        private int from = 25000, to = 25000;
        private DateTime moveStart = DateTime.MinValue;

        /// <summary>
        /// Returns the id of the simulated absolute focuser; no chooser is shown.
        /// </summary>
        public static string Choose(string progId)
        {
            return SimulatorId;
        }

        public Focuser(string progId)
        {
            Absolute = progId != RelativeId;
        }

        public bool Link { get; set; }

        public bool Absolute { get; }

        public bool TempCompAvailable
        {
            get { return true; }
        }

        public bool TempComp { get; set; }

        public int MaxIncrement
        {
            get { return 10000; }
        }

        public int MaxStep
        {
            get { return 50000; }
        }

        /// <summary>
        /// Microns a step.
        /// </summary>
        public double StepSize
        {
            get { return 20.0; }
        }

        /// <summary>
        /// Where the focuser is now, also during a move.
        /// </summary>
        public int Position
        {
            get
            {
                double done = Math.Min(Math.Abs(to - from), (DateTime.UtcNow - moveStart).TotalSeconds * Speed);
                return from + Math.Sign(to - from) * (int)done;
            }
        }

        /// <summary>
        /// The simulated focuser has no settings to show.
        /// </summary>
        public void SetupDialog()
        {
        }

        public void Move(int value)
        {
            from = Position;
            if (Absolute)
            {
                to = Math.Max(0, Math.Min(MaxStep, value));
            }
            else
            {
                to = from + Math.Max(-MaxIncrement, Math.Min(MaxIncrement, value));
            }
            moveStart = DateTime.UtcNow;
        }

        public void Halt()
        {
            from = to = Position;
        }

        public void Dispose()
        {
        }
    }
}
