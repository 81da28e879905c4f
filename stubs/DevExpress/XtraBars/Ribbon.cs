// Stand-in for DevExpress.XtraBars.Ribbon: RibbonForm over a Form; RibbonControl over a caption row
// (application icon, quick access toolbar, ApplicationCaption) and a TabControl with a tab per
// visible page, each holding a tool strip per page group, as wide as its items; RibbonStatusBar over
// a StatusStrip; RibbonGalleryBarItem and its galleries as a drop-down of image items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonForm : XtraForm
    {
        private RibbonControl m_Ribbon;

        public RibbonControl Ribbon
        {
            get { return m_Ribbon; }
            set { m_Ribbon = value; if (value != null) value.Dock = DockStyle.Top; }
        }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonBarItems : Collection<BarItem>
    {
        private readonly RibbonControl m_Ribbon;
        internal RibbonBarItems(RibbonControl ribbon) { m_Ribbon = ribbon; }

        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public BarItem this[string name] { get { foreach (BarItem i in this) if (i.Name == name) return i; return null; } }

        public BarCheckItem CreateCheckItem(string caption, bool check)
        {
            BarCheckItem item = new BarCheckItem { Caption = caption, Checked = check, Id = m_Ribbon.MaxItemId++ };
            Add(item);
            return item;
        }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl m_Ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { m_Ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        public RibbonPage this[string text] { get { foreach (RibbonPage p in this) if (p.Text == text) return p; return null; } }
        protected override void InsertItem(int index, RibbonPage item) { item.m_Ribbon = m_Ribbon; base.InsertItem(index, item); m_Ribbon.LayoutChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_Ribbon.LayoutChanged(); }
    }

    public class RibbonPage : Component
    {
        internal RibbonControl m_Ribbon;
        private string m_Text = "";
        private bool m_Visible = true;
        private readonly RibbonPageGroupCollection m_Groups;

        public RibbonPage() { m_Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { m_Text = text; }

        public RibbonPageGroupCollection Groups { get { return m_Groups; } }
        public RibbonControl Ribbon { get { return m_Ribbon; } }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public string Text { get { return m_Text; } set { m_Text = value ?? ""; Changed(); } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; Changed(); } }

        internal void Changed() { if (m_Ribbon != null) m_Ribbon.LayoutChanged(); }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage m_Page;
        internal RibbonPageGroupCollection(RibbonPage page) { m_Page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.m_Page = m_Page; base.InsertItem(index, item); m_Page.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_Page.Changed(); }
    }

    public class RibbonPageGroup : Component
    {
        internal RibbonPage m_Page;
        private string m_Text = "";
        private bool m_Visible = true;
        private readonly BarItemLinkCollection m_ItemLinks;

        public RibbonPageGroup() { m_ItemLinks = new BarItemLinkCollection(Changed); }
        public RibbonPageGroup(string text) : this() { m_Text = text; }

        public BarItemLinkCollection ItemLinks { get { return m_ItemLinks; } }
        public RibbonPage Page { get { return m_Page; } }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public Image Glyph { get; set; }
        public bool ShowCaptionButton { get; set; } = true;
        public string Text { get { return m_Text; } set { m_Text = value ?? ""; Changed(); } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; Changed(); } }

        private void Changed() { if (m_Page != null) m_Page.Changed(); }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(Action changed) { ItemLinks = new BarItemLinkCollection(changed); }
        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    /// <summary>The ribbon: shown once its handle exists, and again after every change of pages, groups or links.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly RibbonBarItems m_Items;
        private readonly RibbonPageCollection m_Pages;
        private readonly RepositoryItemCollection m_RepositoryItems = new RepositoryItemCollection();
        private readonly RibbonQuickAccessToolbar m_Toolbar;
        private readonly Panel m_CaptionPanel = new Panel();
        private readonly PictureBox m_Icon = new PictureBox();
        private readonly ToolStrip m_QuickAccess = new ToolStrip();
        private readonly Label m_Caption = new Label();
        private readonly TabControl m_Tabs = new TabControl();
        private RibbonPage m_SelectedPage;
        private string m_ApplicationCaption = "", m_ApplicationDocumentCaption = "";
        private int m_InitCount;
        private bool m_Building;

        public RibbonControl()
        {
            m_Items = new RibbonBarItems(this);
            m_Pages = new RibbonPageCollection(this);
            m_Toolbar = new RibbonQuickAccessToolbar(LayoutChanged);
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem", Visibility = BarItemVisibility.Never };

            m_Icon.SizeMode = PictureBoxSizeMode.Zoom; m_Icon.Dock = DockStyle.Left; m_Icon.Width = 26;
            m_QuickAccess.Dock = DockStyle.Left; m_QuickAccess.GripStyle = ToolStripGripStyle.Hidden; m_QuickAccess.AutoSize = true;
            m_Caption.Dock = DockStyle.Fill; m_Caption.TextAlign = ContentAlignment.MiddleCenter;
            m_CaptionPanel.Dock = DockStyle.Top; m_CaptionPanel.Height = 26;
            m_CaptionPanel.Controls.Add(m_Caption);
            m_CaptionPanel.Controls.Add(m_QuickAccess);
            m_CaptionPanel.Controls.Add(m_Icon);
            m_Tabs.Dock = DockStyle.Fill;
            m_Tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            Controls.Add(m_Tabs);
            Controls.Add(m_CaptionPanel);
            Dock = DockStyle.Top;
            Size = new Size(600, 143);
        }

        public RibbonBarItems Items { get { return m_Items; } }
        public RibbonPageCollection Pages { get { return m_Pages; } }
        public RepositoryItemCollection RepositoryItems { get { return m_RepositoryItems; } }
        public RibbonQuickAccessToolbar Toolbar { get { return m_Toolbar; } }
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public Image ApplicationIcon { get { return m_Icon.Image; } set { m_Icon.Image = value; } }
        public string ApplicationCaption { get { return m_ApplicationCaption; } set { m_ApplicationCaption = value ?? ""; ShowCaption(); } }
        public string ApplicationDocumentCaption { get { return m_ApplicationDocumentCaption; } set { m_ApplicationDocumentCaption = value ?? ""; ShowCaption(); } }

        public event EventHandler SelectedPageChanged;

        public RibbonPage SelectedPage
        {
            get { return m_SelectedPage ?? FirstVisiblePage(); }
            set
            {
                if (value == m_SelectedPage) return;
                m_SelectedPage = value;
                SelectTab();
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        private RibbonPage FirstVisiblePage() { foreach (RibbonPage p in m_Pages) if (p.Visible) return p; return null; }

        private void ShowCaption()
        {
            m_Caption.Text = m_ApplicationDocumentCaption == "" ? m_ApplicationCaption
                : m_ApplicationCaption == "" ? m_ApplicationDocumentCaption : m_ApplicationDocumentCaption + " - " + m_ApplicationCaption;
        }

        public void BeginInit() { m_InitCount++; }
        public void EndInit() { if (m_InitCount > 0) m_InitCount--; LayoutChanged(); }

        /// <summary>Builds the ribbon's controls now.</summary>
        public void ForceInitialize() { Build(); }

        internal void LayoutChanged() { if (m_InitCount == 0 && IsHandleCreated) Build(); }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }

        private void Build()
        {
            if (IsHandleCreated && InvokeRequired) { BeginInvoke((MethodInvoker)Build); return; }
            if (m_Building) return;
            m_Building = true;
            try
            {
                DisposeViews(m_QuickAccess.Items);
                m_Toolbar.ItemLinks.MakeViews(m_QuickAccess.Items, false);
                m_Tabs.SuspendLayout();
                foreach (TabPage old in new List<TabPage>(TabPagesOf(m_Tabs)))
                {
                    foreach (Control g in old.Controls) foreach (Control s in g.Controls) if (s is ToolStrip) DisposeViews(((ToolStrip)s).Items);
                    old.Dispose();
                }
                m_Tabs.TabPages.Clear();
                foreach (RibbonPage page in m_Pages)
                {
                    if (!page.Visible) continue;
                    TabPage tab = new TabPage(page.Text) { Tag = page, Padding = new Padding(1), AutoScroll = true };
                    foreach (RibbonPageGroup group in page.Groups)
                        if (group.Visible) { Control g = MakeGroup(group); tab.Controls.Add(g); g.BringToFront(); }
                    m_Tabs.TabPages.Add(tab);
                }
                m_Tabs.ResumeLayout();
                SelectTab();
                ShowCaption();
            }
            finally { m_Building = false; }
        }

        private static IEnumerable<TabPage> TabPagesOf(TabControl tabs) { foreach (TabPage t in tabs.TabPages) yield return t; }

        private static void DisposeViews(ToolStripItemCollection items)
        {
            List<ToolStripItem> list = new List<ToolStripItem>();
            foreach (ToolStripItem i in items) list.Add(i);
            items.Clear();
            foreach (ToolStripItem i in list) i.Dispose();
        }

        private static Control MakeGroup(RibbonPageGroup group)
        {
            Panel panel = new Panel { BorderStyle = BorderStyle.FixedSingle, Dock = DockStyle.Left };
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow, ImageScalingSize = new Size(16, 16), AutoSize = false, CanOverflow = false };
            group.ItemLinks.MakeViews(strip.Items, true);
            Label caption = new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            panel.Controls.Add(strip);
            panel.Controls.Add(caption);
            int captionWidth = TextRenderer.MeasureText(group.Text, caption.Font).Width + 12;
            LayoutEventHandler fit = delegate { panel.Width = Math.Max(strip.GetPreferredSize(Size.Empty).Width + 8, captionWidth); };
            strip.Layout += fit;
            fit(strip, null);
            return panel;
        }

        private void SelectTab()
        {
            RibbonPage page = SelectedPage;
            foreach (TabPage t in m_Tabs.TabPages)
                if (t.Tag == page && m_Tabs.SelectedTab != t) { m_Building = true; try { m_Tabs.SelectedTab = t; } finally { m_Building = false; } }
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Building || m_Tabs.SelectedTab == null) return;
            SelectedPage = (RibbonPage)m_Tabs.SelectedTab.Tag;
        }
    }

    /// <summary>The status bar at the bottom of a RibbonForm, over a StatusStrip showing its ItemLinks.</summary>
    public class RibbonStatusBar : Control
    {
        private readonly StatusStrip m_Strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        private readonly BarItemLinkCollection m_ItemLinks;

        public RibbonStatusBar()
        {
            m_ItemLinks = new BarItemLinkCollection(Build);
            Controls.Add(m_Strip);
            Dock = DockStyle.Bottom;
            Height = 25;
        }

        public BarItemLinkCollection ItemLinks { get { return m_ItemLinks; } }
        public RibbonControl Ribbon { get; set; }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }

        private void Build()
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) { BeginInvoke((MethodInvoker)Build); return; }
            List<ToolStripItem> old = new List<ToolStripItem>();
            foreach (ToolStripItem i in m_Strip.Items) old.Add(i);
            m_Strip.Items.Clear();
            foreach (ToolStripItem i in old) i.Dispose();
            m_ItemLinks.MakeViews(m_Strip.Items, false);
        }
    }

    #region Gallery

    public class GalleryItem
    {
        public GalleryItem() { }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        internal GalleryItem Copy() { return (GalleryItem)MemberwiseClone(); }
    }

    public class GalleryItemCollection : Collection<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) { foreach (GalleryItem i in items) Add(i); }
    }

    public class GalleryItemGroup
    {
        private readonly GalleryItemCollection m_Items = new GalleryItemCollection();
        public GalleryItemGroup() { }
        public GalleryItemGroup(string caption) { Caption = caption; }
        public GalleryItemCollection Items { get { return m_Items; } }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { foreach (GalleryItemGroup g in groups) Add(g); }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; private set; }
        public GalleryItem Item { get; private set; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class InplaceGalleryEventArgs : EventArgs
    {
        public InplaceGalleryEventArgs(InDropDownGallery popupGallery, RibbonGalleryBarItem item) { PopupGallery = popupGallery; Item = item; }
        public InDropDownGallery PopupGallery { get; private set; }
        public RibbonGalleryBarItem Item { get; private set; }
    }
    public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);

    public class BaseGallery
    {
        private readonly GalleryItemGroupCollection m_Groups = new GalleryItemGroupCollection();
        public GalleryItemGroupCollection Groups { get { return m_Groups; } }
        public bool ShowItemText { get; set; }
        public bool ShowGroupCaption { get; set; }
        public bool AllowHoverImages { get; set; }
        /// <summary>
        /// ColumnCount, AllowHoverImages and the items' HoverImage are only stored: the drop-down
        /// lists items in one column and never swaps images on hover, unlike DevExpress, which lays
        /// a gallery out in ColumnCount columns and can show hover images.
        /// </summary>
        public int ColumnCount { get; set; }
        public Size ImageSize { get; set; }
        public event GalleryItemClickEventHandler ItemClick;

        /// <summary>Copies the groups and items (the items themselves are copied too) of <paramref name="gallery"/>.</summary>
        public void CreateFrom(BaseGallery gallery)
        {
            m_Groups.Clear();
            foreach (GalleryItemGroup g in gallery.Groups)
            {
                GalleryItemGroup copy = new GalleryItemGroup(g.Caption) { Visible = g.Visible };
                foreach (GalleryItem i in g.Items) copy.Items.Add(i.Copy());
                m_Groups.Add(copy);
            }
            ShowItemText = gallery.ShowItemText; ShowGroupCaption = gallery.ShowGroupCaption; ImageSize = gallery.ImageSize;
        }

        internal void RaiseItemClick(GalleryItem item) { if (ItemClick != null) ItemClick(this, new GalleryItemClickEventArgs(this, item)); }
    }

    public class RibbonGalleryBarItemGallery : BaseGallery
    {
        public event InplaceGalleryEventHandler InitDropDownGallery;
        internal void RaiseInitDropDownGallery(InplaceGalleryEventArgs e) { if (InitDropDownGallery != null) InitDropDownGallery(this, e); }
    }

    /// <summary>A gallery shown as a drop-down of its items; choosing one raises Gallery.ItemClick.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        private readonly RibbonGalleryBarItemGallery m_Gallery = new RibbonGalleryBarItemGallery();

        public RibbonGalleryBarItem() { m_Gallery.Groups.Add(new GalleryItemGroup()); }
        public RibbonGalleryBarItemGallery Gallery { get { return m_Gallery; } }

        protected override ToolStripItem MakeView(BarItemLink link, bool large)
        {
            ToolStripDropDownButton b = new ToolStripDropDownButton();
            b.DropDownItems.Add(new ToolStripMenuItem());
            b.DropDownOpening += delegate
            {
                InDropDownGallery popup = new InDropDownGallery();
                popup.CreateFrom(m_Gallery);
                m_Gallery.RaiseInitDropDownGallery(new InplaceGalleryEventArgs(popup, this));
                b.DropDownItems.Clear();
                foreach (GalleryItemGroup g in popup.Groups)
                    foreach (GalleryItem i in g.Items)
                    {
                        GalleryItem item = i;
                        ToolStripMenuItem mi = new ToolStripMenuItem(popup.ShowItemText || i.Image == null ? i.Caption : "", i.Image) { ToolTipText = i.Caption, ImageScaling = ToolStripItemImageScaling.None };
                        mi.Click += delegate { m_Gallery.RaiseItemClick(item); };
                        b.DropDownItems.Add(mi);
                    }
            };
            return b;
        }
    }

    #endregion
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class StandaloneGallery : DevExpress.XtraBars.Ribbon.BaseGallery
    {
        public bool AllowFilter { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class InDropDownGallery : StandaloneGallery { }
}
