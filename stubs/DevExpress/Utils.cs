// Stand-in for DevExpress.Utils / DevExpress.Data: the shared enums, appearance objects, format info
// and key shortcuts that the designers set. Appearance is plain data; FormatInfo formats values.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class KeyShortcut
    {
        public KeyShortcut() { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colours, font and text options of a painted element.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions m_Options = new AppearanceOptions();
        private readonly TextOptions m_TextOptions = new TextOptions();
        /// <summary>
        /// Setting BackColor, ForeColor, Font or Image here leaves the matching Options flag as it
        /// was, unlike DevExpress, where setting the property turns its UseBackColor, UseForeColor,
        /// UseFont or UseImage flag on.
        /// </summary>
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get { return m_Options; } }
        public TextOptions TextOptions { get { return m_TextOptions; } }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>How a value is shown: FormatType with a .NET format string.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            try
            {
                return FormatString.Contains("{") ? string.Format(FormatString, value)
                    : value is IFormattable ? ((IFormattable)value).ToString(FormatString, null) : Convert.ToString(value);
            }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils
{
    /// <summary>A tooltip of title and text items; Text joins them for a plain tooltip.</summary>
    public class SuperToolTip
    {
        private readonly System.Collections.Generic.List<ToolTipItem> m_Items = new System.Collections.Generic.List<ToolTipItem>();
        public System.Collections.Generic.List<ToolTipItem> Items { get { return m_Items; } }
        public string Text
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (ToolTipItem i in m_Items) if (!string.IsNullOrEmpty(i.Text)) sb.AppendLine(i.Text);
                return sb.ToString().TrimEnd();
            }
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
        public System.Drawing.Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : ToolTipItem { }
}
