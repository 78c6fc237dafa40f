// Stands in for DevExpress WinForms (Utils, LookAndFeel, Skins, Data): the enums, appearance
// settings and small helpers the program's forms and designers use.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top }
    public enum WordWrap { Default, Wrap }
    public enum Locations { Default, Top }
    public enum MessageBeepSound { None }

    /// <summary>
    /// Font, image and back colour of a control, a grid row or a cell. Font and Image are applied
    /// to the owner as soon as they are set.
    /// </summary>
    public class AppearanceObject
    {
        internal event Action Changed;
        Font font;
        Image image;

        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum TextOrientation { Default, Horizontal }
}

namespace DevExpress.Utils.Drawing.Helpers
{
    public static class StockIconHelper
    {
        /// <summary>The plain system icon is used as it is.</summary>
        public static Icon GetWindows8AssociatedIcon(Icon icon) => icon;
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            Click += click;
        }

        public string Caption { get; set; }
        public event EventHandler Click;

        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings; there are no skins, so they are only kept.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Forms keep the plain Windows frame: there are no skins to enable.</summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.Data
{
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Named by MaskSettings.Set("MaskManagerType", ...): the mask is a regular expression.</summary>
    public class RegExpMaskManager { }
}

// The program imports these namespaces without using a type from them.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.XtraWaitForm { internal static class NamespaceMarker { } }
