// Stand-in for DevExpress.XtraLayout: LayoutControl places each item's control (and its text as a
// label) in the rectangle its Location/Size give inside Root, widened in proportion to the control's
// width against Root.Size (heights only shrink to fit); EmptySpaceItem only takes room; a group with
// borders is shown as a caption frame.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public int TextToControlDistance { get; set; } = 5;
        public Locations TextLocation { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        /// <summary>
        /// Padding and SizeConstraintsType are only stored in this stub: Arrange never reads them
        /// and always insets each control by a fixed 2 pixels per side. DevExpress uses them when
        /// it spaces and sizes items.
        /// </summary>
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public LayoutVisibility Visibility { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum Locations { Default, Top, Bottom, Left, Right }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup m_Owner;
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { m_Owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = m_Owner; base.InsertItem(index, item); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private readonly LayoutGroupItemCollection m_Items;
        public LayoutControlGroup() { m_Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get { return m_Items; } }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    }

    /// <summary>Places the controls of its items; see the file comment.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        private LayoutControlGroup m_Root;
        private readonly Dictionary<BaseLayoutItem, Control> m_Captions = new Dictionary<BaseLayoutItem, Control>();
        private int m_InitCount;

        public LayoutControl() { Size = new Size(300, 200); }

        public LayoutControlGroup Root { get { return m_Root ?? (m_Root = new LayoutControlGroup { GroupBordersVisible = false }); } set { m_Root = value; Arrange(); } }

        public void BeginInit() { m_InitCount++; }
        public void EndInit() { if (m_InitCount > 0) m_InitCount--; Arrange(); }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Arrange(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Arrange(); }

        /// <summary>Lays the items out again.</summary>
        public new void Refresh() { Arrange(); base.Refresh(); }

        private void Arrange()
        {
            if (m_InitCount > 0 || m_Root == null) return;
            Size design = m_Root.Size.Width > 0 && m_Root.Size.Height > 0 ? m_Root.Size : ClientSize;
            double sx = ClientSize.Width / (double)Math.Max(1, design.Width), sy = Math.Min(1.0, ClientSize.Height / (double)Math.Max(1, design.Height));
            SuspendLayout();
            ArrangeGroup(m_Root, Point.Empty, sx, sy);
            ResumeLayout();
        }

        private void ArrangeGroup(LayoutControlGroup group, Point origin, double sx, double sy)
        {
            Point inner = origin;
            if (group != m_Root && group.GroupBordersVisible)
            {
                Control frame = Caption(group, true);
                frame.Bounds = Scale(new Rectangle(origin, group.Size), sx, sy);
                frame.Text = group.TextVisible ? group.Text : "";
                frame.SendToBack();
                inner = new Point(origin.X, origin.Y);
            }
            foreach (BaseLayoutItem item in group.Items)
            {
                Point at = new Point(inner.X + item.Location.X, inner.Y + item.Location.Y);
                bool visible = item.Visibility == LayoutVisibility.Always || item.Visibility == LayoutVisibility.OnlyInRuntime;
                LayoutControlGroup sub = item as LayoutControlGroup;
                if (sub != null) { ArrangeGroup(sub, at, sx, sy); continue; }
                LayoutControlItem ci = item as LayoutControlItem;
                if (ci == null || ci.Control == null) continue;
                Rectangle r = Scale(new Rectangle(at, item.Size), sx, sy);
                r.Inflate(-2, -2);
                if (ci.Control.Parent != this) Controls.Add(ci.Control);
                ci.Control.Visible = visible;
                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                {
                    Control label = Caption(item, false);
                    label.Text = item.Text;
                    AppearanceFont(item, label);
                    int tw = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, label.Font).Width;
                    // Only Top has its own branch here. Bottom, Right and Default all put the
                    // label at the left of the control in this stub, while DevExpress puts the
                    // text below the control for Bottom and to its right for Right.
                    if (item.TextLocation == Locations.Top)
                    {
                        int th = item.TextSize.Height > 0 ? item.TextSize.Height : label.Font.Height;
                        label.Bounds = new Rectangle(r.X, r.Y, r.Width, th);
                        r = new Rectangle(r.X, r.Y + th + 2, r.Width, Math.Max(1, r.Height - th - 2));
                    }
                    else
                    {
                        label.Bounds = new Rectangle(r.X, r.Y, tw, Math.Min(r.Height, 22));
                        int gap = tw + item.TextToControlDistance;
                        r = new Rectangle(r.X + gap, r.Y, Math.Max(1, r.Width - gap), r.Height);
                    }
                    label.Visible = visible;
                }
                ci.Control.Bounds = r;
            }
        }

        private static void AppearanceFont(BaseLayoutItem item, Control label)
        {
            if (item.AppearanceItemCaption.Font != null) label.Font = item.AppearanceItemCaption.Font;
            if (!item.AppearanceItemCaption.ForeColor.IsEmpty) label.ForeColor = item.AppearanceItemCaption.ForeColor;
        }

        private Control Caption(BaseLayoutItem item, bool frame)
        {
            Control c;
            if (!m_Captions.TryGetValue(item, out c))
            {
                c = frame ? (Control)new GroupBox() : new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                m_Captions[item] = c;
                Controls.Add(c);
            }
            return c;
        }

        private static Rectangle Scale(Rectangle r, double sx, double sy)
        {
            int x = (int)Math.Round(r.X * sx), y = (int)Math.Round(r.Y * sy);
            return new Rectangle(x, y, (int)Math.Round((r.X + r.Width) * sx) - x, (int)Math.Round((r.Y + r.Height) * sy) - y);
        }
    }
}
