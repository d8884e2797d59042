// Stand-in for VCommonConsoleLib (the shared console library, not available here): a viewer that
// pans its content with scroll bars and zooms it with Ctrl and the mouse wheel.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace VCommonConsoleLib.Views
{
    public class CPanAndZoomViewer : ScrollViewer
    {
        private readonly ScaleTransform m_scaleZoom = new ScaleTransform();

        public CPanAndZoomViewer()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            FrameworkElement feContent = newContent as FrameworkElement;
            if (null != feContent)
            {
                feContent.LayoutTransform = m_scaleZoom;
            }
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            if (ModifierKeys.Control == Keyboard.Modifiers)
            {
                m_scaleZoom.ScaleX *= (e.Delta > 0) ? 1.1 : 1 / 1.1;
                m_scaleZoom.ScaleY = m_scaleZoom.ScaleX;
                e.Handled = true;
            }
            base.OnPreviewMouseWheel(e);
        }
    }
}
