// Stand-in for VirtualUserControlLib (the surface control library, not available here): the shared
// colours, styles and images of the surface controls. Colours are shared frozen instances, so
// callers may compare them by reference.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// Colours a button or fader can show; the value is the engine's colour index.
    /// </summary>
    public enum eButtonColor
    {
        OFF = 0,
        RED,
        GREEN,
        BLUE,
        YELLOW,
        WHITE,
        ORANGE,
        PURPLE,
        GREY,
        E_BUTTON_COLOR_RED = RED,
        E_BUTTON_COLOR_YELLOW = YELLOW,
        E_BUTTON_COLOR_GLOBALSWITCH = ORANGE
    }

    public static class ConstantDeclaration
    {
        public const int ZERO = 0;
        public const string EMPTY_STR = "";
    }

    /// <summary>
    /// Company, product and version of the running program, for crash reports.
    /// </summary>
    public static class EventLogger
    {
        public static string AssemblyCompany
        {
            get { return ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyCompanyAttribute))).Company; }
        }

        public static string AssemblyProduct
        {
            get { return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyProductAttribute))).Product; }
        }

        public static string AssemblyVersion
        {
            get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
        }
    }

    public static class ControlColorProperty
    {
        public static readonly SolidColorBrush m_scbColor_OFF = scbCreate(Color.FromRgb(60, 60, 60));
        public static readonly SolidColorBrush m_scbColor_RED = scbCreate(Colors.Red);
        public static readonly SolidColorBrush m_scbColor_GREEN = scbCreate(Colors.LimeGreen);
        public static readonly SolidColorBrush m_scbColor_BLUE = scbCreate(Colors.DodgerBlue);
        public static readonly SolidColorBrush m_scbColor_YELLOW = scbCreate(Colors.Yellow);
        public static readonly SolidColorBrush m_scbColor_WHITE = scbCreate(Colors.White);
        public static readonly SolidColorBrush m_scbColor_ORANGE = scbCreate(Colors.Orange);
        public static readonly SolidColorBrush m_scbColor_PURPLE = scbCreate(Colors.MediumPurple);
        public static readonly SolidColorBrush m_scbColor_GREY = scbCreate(Colors.Gray);

        public static readonly DrawingBrush m_dbfad_OFF = dbCreate(m_scbColor_OFF);
        public static readonly DrawingBrush m_dbfad_RED = dbCreate(m_scbColor_RED);
        public static readonly DrawingBrush m_dbfad_GREEN = dbCreate(m_scbColor_GREEN);
        public static readonly DrawingBrush m_dbfad_BLUE = dbCreate(m_scbColor_BLUE);
        public static readonly DrawingBrush m_dbfad_YELLOW = dbCreate(m_scbColor_YELLOW);
        public static readonly DrawingBrush m_dbfad_WHITE = dbCreate(m_scbColor_WHITE);
        public static readonly DrawingBrush m_dbfad_ORANGE = dbCreate(m_scbColor_ORANGE);
        public static readonly DrawingBrush m_dbfad_PURPLE = dbCreate(m_scbColor_PURPLE);

        /// <summary>
        /// Button colours and fader glows by colour index (eButtonColor).
        /// </summary>
        public static readonly SolidColorBrush[] m_scbColors = { m_scbColor_OFF, m_scbColor_RED, m_scbColor_GREEN, m_scbColor_BLUE,
            m_scbColor_YELLOW, m_scbColor_WHITE, m_scbColor_ORANGE, m_scbColor_PURPLE, m_scbColor_GREY };
        public static readonly DrawingBrush[] m_dbfadColors = { m_dbfad_OFF, m_dbfad_RED, m_dbfad_GREEN, m_dbfad_BLUE,
            m_dbfad_YELLOW, m_dbfad_WHITE, m_dbfad_ORANGE, m_dbfad_PURPLE };

        public static readonly Uri m_uriLight = new Uri("pack://application:,,,/VirtualUserControlLib;component/Images/FaderMetersLight.png");
        public static readonly Uri m_uriDark = new Uri("pack://application:,,,/VirtualUserControlLib;component/Images/FaderMetersDark.png");
        public static readonly BitmapImage m_imgFaderCap = new BitmapImage(new Uri("pack://application:,,,/VirtualUserControlLib;component/Images/FaderCap.png"));
        public static readonly Style m_stfad_style = new Style(typeof(Slider));
        public static readonly DropShadowEffect m_dseGlo_OFF = new DropShadowEffect { Color = Colors.Black, ShadowDepth = 0, Opacity = 0 };

        private static SolidColorBrush scbCreate(Color color)
        {
            SolidColorBrush scbColor = new SolidColorBrush(color);
            scbColor.Freeze();
            return scbColor;
        }

        private static DrawingBrush dbCreate(SolidColorBrush scbColor)
        {
            DrawingBrush dbColor = new DrawingBrush(new GeometryDrawing(scbColor, null, new RectangleGeometry(new Rect(0, 0, 1, 1))));
            dbColor.Freeze();
            return dbColor;
        }
    }
}
