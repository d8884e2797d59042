// Stand-in for VirtualUserControlLib (the surface control library, not available here): the
// touch-screen window, with its keys, adjusters and the host in which the engine draws its screen.
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    public class CTouchScreenViewModel
    {
        public CTouchScreenViewModel(string strMenu, int nMenuTag, string strApply, int nApplyTag, string strCueList, int nCueListTag,
            string strStore, int nStoreTag, string strNext, int nNextTag, string strRecall, int nRecallTag, string strLex, int nLexTag,
            int nFirstTapTag, int nKnobTag, int nFirstLexAdjusterTag, Window wndOwner, string strTitle)
        {
            TouchScreenMENU = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, strMenu, nMenuTag);
            TouchScreenApply = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, strApply, nApplyTag);
            TouchScreenCUEList = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, strCueList, nCueListTag);
            TouchScreenSTORE = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, strStore, nStoreTag);
            TouchScreenNEXT = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, strNext, nNextTag);
            ToucScreenRECALL = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, strRecall, nRecallTag);
            LexButton = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, strLex, nLexTag);
            Tap1Button = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "TAP 1", nFirstTapTag);
            Tap2Button = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "TAP 2", nFirstTapTag + 1);
            Tap3Button = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "TAP 3", nFirstTapTag + 2);
            Tap4Button = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "TAP 4", nFirstTapTag + 3);
            RotaryKnob = new CRotaryAdjusterViewModel("KNOB", nKnobTag, true);
            AdjusterLEX1 = new CRotaryAdjusterViewModel("LEX 1", nFirstLexAdjusterTag, true);
            AdjusterLEX2 = new CRotaryAdjusterViewModel("LEX 2", nFirstLexAdjusterTag + 1, true);
            AdjusterLEX3 = new CRotaryAdjusterViewModel("LEX 3", nFirstLexAdjusterTag + 2, true);
            AdjusterLEX4 = new CRotaryAdjusterViewModel("LEX 4", nFirstLexAdjusterTag + 3, true);

            // The engine draws its screen into this host's window handle.
            TouchScreenWFH = new WindowsFormsHost { Child = new System.Windows.Forms.Panel(), Width = 480, Height = 272 };
            TouchScreen = new Window { Title = strTitle ?? "Touch Screen", Content = this, Owner = wndOwner,
                                       SizeToContent = SizeToContent.WidthAndHeight, ShowInTaskbar = false };
            // Closing only hides the window, so it can be shown again.
            TouchScreen.Closing += (sender, e) => { e.Cancel = true; TouchScreen.Hide(); };
            TouchScreen.PreviewKeyDown += (sender, e) => RaiseTouchControlEvent?.Invoke(this, e);
            TouchScreen.PreviewTextInput += (sender, e) =>
            {
                if (0 < e.Text.Length)
                {
                    KeyPressVal = e.Text[0];
                    RaiseTextInputEvent?.Invoke(this, e);
                }
            };
            TouchScreen.PreviewMouseWheel += (sender, e) =>
            {
                IsNavPressedUP = (0 < e.Delta);
                RaiseMouseEvent?.Invoke(this, e);
            };
        }

        /// <summary>Raised with this and the KeyEventArgs of a key pressed in the window.</summary>
        public event EventHandler RaiseTouchControlEvent;

        /// <summary>Raised after KeyPressVal is set from the text typed in the window.</summary>
        public event EventHandler RaiseTextInputEvent;

        /// <summary>Raised after IsNavPressedUP is set from the wheel's direction.</summary>
        public event MouseWheelEventHandler RaiseMouseEvent;

        public Window TouchScreen { get; private set; }

        public WindowsFormsHost TouchScreenWFH { get; private set; }

        public char KeyPressVal { get; private set; }

        public bool IsNavPressedUP { get; private set; }

        public CButtonViewModel TouchScreenMENU { get; private set; }
        public CButtonViewModel TouchScreenApply { get; private set; }
        public CButtonViewModel TouchScreenCUEList { get; private set; }
        public CButtonViewModel TouchScreenSTORE { get; private set; }
        public CButtonViewModel TouchScreenNEXT { get; private set; }
        public CButtonViewModel ToucScreenRECALL { get; private set; }
        public CButtonViewModel LexButton { get; private set; }
        public CButtonViewModel Tap1Button { get; private set; }
        public CButtonViewModel Tap2Button { get; private set; }
        public CButtonViewModel Tap3Button { get; private set; }
        public CButtonViewModel Tap4Button { get; private set; }
        public CRotaryAdjusterViewModel RotaryKnob { get; private set; }
        public CRotaryAdjusterViewModel AdjusterLEX1 { get; private set; }
        public CRotaryAdjusterViewModel AdjusterLEX2 { get; private set; }
        public CRotaryAdjusterViewModel AdjusterLEX3 { get; private set; }
        public CRotaryAdjusterViewModel AdjusterLEX4 { get; private set; }
    }
}
