// Stand-in for VCommonConsoleLib (the shared console library, not available here): the console
// interfaces, with the members that VirtualCompact and its test harness use.
using System.Collections.Generic;

namespace VCommonConsoleLib.Interfaces
{
    /// <summary>
    /// A virtual console, read back by control ID by a test harness.
    /// </summary>
    public interface ISiConsole
    {
        /// <summary>LED colour name of a switch.</summary>
        string GetSwitchLed(int nControlID);

        /// <summary>Position of a fader.</summary>
        int GetFaderValue(int nControlID);

        /// <summary>Glow colour name of a fader.</summary>
        string GetFaderGlow(int nControlID);

        /// <summary>Whether segment nEncoderSegment (1-based) of an encoder is lit.</summary>
        bool GetEncoderSegment(int nControlID, int nEncoderSegment);

        /// <summary>Colour name of a solo indicator, by response ID.</summary>
        string GetLedStatus(int nResponseID);

        /// <summary>Captures the whole surface, keyed by control ID.</summary>
        void vCaptureState(Dictionary<int, string> DictLEDStatus, Dictionary<int, int> DictFaderStatus,
                           Dictionary<int, string> DictFaderGlowStatus, Dictionary<int, int[]> DictEncoderSegmentStatus);
    }

    /// <summary>
    /// Makes a console of one size.
    /// </summary>
    public interface IConsoleFactory
    {
        ISiConsole GetVirtualConsole { get; }
    }
}
