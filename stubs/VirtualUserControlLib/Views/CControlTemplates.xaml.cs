// Stand-in for VirtualUserControlLib (the surface control library, not available here): the event
// handlers of its plain views, which set a control's state and raise its view model's event.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    public partial class CControlTemplates : ResourceDictionary
    {
        private Point m_ptAdjusterLast;

        public CControlTemplates()
        {
            InitializeComponent();
        }

        private static T GetModel<T>(object sender)
        {
            return (T)((FrameworkElement)sender).DataContext;
        }

        private void OnButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).CaptureMouse();
            GetModel<CButtonViewModel>(sender).vMouseButtonEvent(true);
        }

        private void OnButtonUp(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).ReleaseMouseCapture();
            GetModel<CButtonViewModel>(sender).vMouseButtonEvent(false);
        }

        private void OnEncoderWheel(object sender, MouseWheelEventArgs e)
        {
            GetModel<CRotaryEncoderViewModel>(sender).vEncoderMove((0 < e.Delta) ? 1 : -1);
            e.Handled = true;
        }

        private void OnFaderPress(object sender, MouseButtonEventArgs e)
        {
            GetModel<CVirtualFaderViewModel>(sender).vFaderPress();
        }

        /// <summary>
        /// Only a move made with the mouse is sent; a position set by the engine is not.
        /// </summary>
        private void OnFaderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (((Slider)sender).IsMouseCaptureWithin)
            {
                CVirtualFaderViewModel cFader = GetModel<CVirtualFaderViewModel>(sender);
                cFader.SliderValue = e.NewValue;
                cFader.vFaderDrag();
            }
        }

        private void OnAdjusterDown(object sender, MouseButtonEventArgs e)
        {
            CRotaryAdjusterViewModel cAdjuster = GetModel<CRotaryAdjusterViewModel>(sender);
            if (2 == e.ClickCount)
            {
                cAdjuster.vDoubleClick();
                return;
            }
            ((UIElement)sender).CaptureMouse();
            m_ptAdjusterLast = e.GetPosition((IInputElement)sender);
            cAdjuster.vMouseDownUp(true);
        }

        private void OnAdjusterUp(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).ReleaseMouseCapture();
            GetModel<CRotaryAdjusterViewModel>(sender).vMouseDownUp(false);
        }

        /// <summary>
        /// Dragging up turns the adjuster up.
        /// </summary>
        private void OnAdjusterMove(object sender, MouseEventArgs e)
        {
            Point ptNow = e.GetPosition((IInputElement)sender);
            GetModel<CRotaryAdjusterViewModel>(sender).vMouseMove((int)(m_ptAdjusterLast.Y - ptNow.Y));
            m_ptAdjusterLast = ptNow;
        }
    }
}
