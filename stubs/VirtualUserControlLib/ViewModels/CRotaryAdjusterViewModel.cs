// Stand-in for VirtualUserControlLib (the surface control library, not available here): a rotary
// adjuster that is pressed, double-clicked and turned by dragging. Its view calls vMouseDownUp,
// vDoubleClick and vMouseMove.
using System;
using Caliburn.Micro;

namespace VirtualUserControlLib.ViewModels
{
    public class CRotaryAdjusterViewModel : PropertyChangedBase
    {
        private bool m_bAdjusterEnable;

        public CRotaryAdjusterViewModel(string strLabel, int nTag, bool bTouchScreenAdjuster)
        {
            AdjusterLabel = strLabel;
            RotaryAdjusterTag = nTag;
            IsTouchScreenAdjuster = bTouchScreenAdjuster;
        }

        public event EventHandler RaiseRotaryAdjusterDoubleClickEvent;

        public event EventHandler RaiseRotaryMouseDownUPEvent;

        public event EventHandler RaiseRotaryMouseMoveEvent;

        public string AdjusterLabel { get; private set; }

        public int RotaryAdjusterTag { get; private set; }

        public bool IsTouchScreenAdjuster { get; private set; }

        public bool IsMousedown { get; private set; }

        /// <summary>
        /// How many times one move sends its delta.
        /// </summary>
        public int SendCount { get; private set; }

        public int Delta { get; private set; }

        public int AdjusterKnobDelta { get; private set; }

        public bool IsAdjusterEnable
        {
            get { return m_bAdjusterEnable; }
            set { m_bAdjusterEnable = value; NotifyOfPropertyChange(() => IsAdjusterEnable); }
        }

        public void vDoubleClick()
        {
            RaiseRotaryAdjusterDoubleClickEvent?.Invoke(this, EventArgs.Empty);
        }

        public void vMouseDownUp(bool bMouseDown)
        {
            IsMousedown = bMouseDown;
            RaiseRotaryMouseDownUPEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A move of nPixels while pressed: one step up or down, sent once for a slow move and four
        /// times for a fast one.
        /// </summary>
        public void vMouseMove(int nPixels)
        {
            if (IsMousedown && 0 != nPixels)
            {
                Delta = AdjusterKnobDelta = Math.Sign(nPixels);
                SendCount = (Math.Abs(nPixels) > 8) ? 4 : 1;
                RaiseRotaryMouseMoveEvent?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
