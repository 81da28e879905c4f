// Stand-in for the DevExpress.XtraBars bar items and links (BarButtonItem, BarCheckItem, BarEditItem,
// BarStaticItem, BarSubItem, BarListItem, BarButtonGroup): each item makes a ToolStripItem for every
// link that a ribbon page group, status bar or sub menu shows, keeps it up to date and raises its
// events when the user clicks or edits it. BarEditItem hosts its repository item's editor.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarListItem item, int index) { Item = item; Index = index; }
        public BarListItem Item { get; private set; }
        public int Index { get; private set; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    /// <summary>An item shown through its links; every shown ToolStripItem is a view of it.</summary>
    public class BarItem : Component
    {
        private string m_Caption = "";
        private Image m_Glyph, m_LargeGlyph;
        private string m_Hint = "";
        private bool m_Enabled = true;
        private BarItemVisibility m_Visibility = BarItemVisibility.Always;
        private readonly List<ToolStripItem> m_Views = new List<ToolStripItem>();

        public string Caption { get { return m_Caption; } set { m_Caption = value ?? ""; UpdateViews(); } }
        public Image Glyph { get { return m_Glyph; } set { m_Glyph = value; UpdateViews(); } }
        public Image LargeGlyph { get { return m_LargeGlyph; } set { m_LargeGlyph = value; UpdateViews(); } }
        public string Hint { get { return m_Hint; } set { m_Hint = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return m_Visibility; } set { m_Visibility = value; UpdateViews(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Clicks the item as the user would.</summary>
        public virtual void PerformClick() { OnClick(null); }

        internal virtual void OnClick(BarItemLink link)
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
        }

        /// <summary>Makes the ToolStripItem that shows this item for one link.</summary>
        internal ToolStripItem CreateView(BarItemLink link, bool large)
        {
            ToolStripItem view = MakeView(link, large);
            view.Tag = link;
            view.Disposed += delegate { m_Views.Remove(view); };
            m_Views.Add(view);
            UpdateView(view);
            return view;
        }

        protected virtual ToolStripItem MakeView(BarItemLink link, bool large)
        {
            ToolStripButton b = new ToolStripButton();
            b.Click += delegate { OnClick(link); };
            return b;
        }

        internal void UpdateViews() { foreach (ToolStripItem v in m_Views.ToArray()) UpdateView(v); }

        protected virtual void UpdateView(ToolStripItem view)
        {
            BarItemLink link = view.Tag as BarItemLink;
            bool large = link != null && link.m_Large;
            view.Text = Caption;
            view.Image = large ? (m_LargeGlyph ?? m_Glyph) : (m_Glyph ?? m_LargeGlyph);
            view.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            view.DisplayStyle = view.Image == null || view is ToolStripLabel && view.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            view.ToolTipText = !string.IsNullOrEmpty(m_Hint) ? m_Hint : SuperTip == null ? Caption : SuperTip.Text;
            view.Enabled = m_Enabled;
            view.Available = m_Visibility == BarItemVisibility.Always || m_Visibility == BarItemVisibility.OnlyInRuntime;
        }

        internal IEnumerable<ToolStripItem> Views { get { return m_Views; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (ToolStripItem v in m_Views.ToArray()) v.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A place where an item is shown (a page group, status bar, sub menu...).</summary>
    public class BarItemLink
    {
        internal bool m_Large;
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        private readonly Action m_Changed;
        internal BarItemLinkCollection(Action changed) { m_Changed = changed; }

        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }

        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { while (Count > 0) RemoveItem(Count - 1); }
        private void Notify() { if (m_Changed != null) m_Changed(); }

        /// <summary>Adds views of the visible links to <paramref name="items"/>, with separators before groups.</summary>
        internal void MakeViews(ToolStripItemCollection items, bool large)
        {
            foreach (BarItemLink link in this)
            {
                if (!link.Visible) continue;
                if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                BarButtonGroup group = link.Item as BarButtonGroup;
                if (group != null) { group.ItemLinks.MakeViews(items, false); continue; }
                link.m_Large = large && link.Item.RibbonStyle != RibbonItemStyles.SmallWithoutText && link.Item.RibbonStyle != RibbonItemStyles.SmallWithText
                    && (link.Item.LargeGlyph != null || (link.Item.RibbonStyle & RibbonItemStyles.Large) != 0);
                items.Add(link.Item.CreateView(link, link.m_Large));
            }
        }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>A toggle button: a click flips Checked; CheckedChanged follows every change of Checked.</summary>
    public class BarCheckItem : BarItem
    {
        private bool m_Checked;

        /// <summary>
        /// GroupIndex is only stored: checking an item leaves the other items with the same
        /// GroupIndex checked, unlike DevExpress, where check items sharing a non-zero GroupIndex
        /// act as a radio group and checking one unchecks the rest.
        /// </summary>
        public int GroupIndex { get; set; }
        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Checked == value) return;
                m_Checked = value;
                UpdateViews();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }
        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripButton b = view as ToolStripButton;
            if (b != null) b.Checked = m_Checked;
            ToolStripMenuItem m = view as ToolStripMenuItem;
            if (m != null) m.Checked = m_Checked;
        }
    }


    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }

        protected override ToolStripItem MakeView(BarItemLink link, bool large) { return new ToolStripLabel(); }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (Width > 0 && AutoSize == BarStaticItemSize.None) { view.AutoSize = false; view.Width = Width; }
            view.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }

    public enum BarStaticItemSize { None, Content, Spring }

    /// <summary>
    /// An editor in a bar: each view hosts Edit.CreateEditor(); the user's edits set EditValue and raise
    /// EditValueChanged; focusing the editor raises ShownEditor.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object m_EditValue;
        private RepositoryItem m_Edit;

        public RepositoryItem Edit { get { return m_Edit; } set { m_Edit = value; } }
        public int Width { get; set; } = 100;

        public object EditValue
        {
            get { return m_EditValue; }
            set
            {
                if (Equals(m_EditValue, value)) return;
                m_EditValue = value;
                foreach (ToolStripItem v in Views) { BaseEdit ed = EditorOf(v); if (ed != null) ed.InitEditValue(value); }
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler ShownEditor;

        private static BaseEdit EditorOf(ToolStripItem view) { ToolStripControlHost h = view as ToolStripControlHost; return h == null ? null : h.Control as BaseEdit; }

        protected override ToolStripItem MakeView(BarItemLink link, bool large)
        {
            if (m_Edit == null) return new ToolStripLabel();
            BaseEdit ed = m_Edit.CreateEditor();
            ed.Width = Width;
            ed.InitEditValue(m_EditValue);
            EventHandler changed = delegate (object sender, EventArgs e) { if (sender == ed) EditValue = ed.EditValue; };
            m_Edit.EditValueChanged += changed;
            ed.Disposed += delegate { m_Edit.EditValueChanged -= changed; };
            ed.Enter += delegate { if (ShownEditor != null) ShownEditor(this, new ItemClickEventArgs(this, link)); };
            ToolStripControlHost host = new ToolStripControlHost(ed);
            host.AutoSize = false;
            host.Size = new Size(Width, 22);
            return host;
        }

        protected override void UpdateView(ToolStripItem view)
        {
            // Caption and Glyph are not shown beside the hosted editor in this stub, unlike
            // DevExpress, which shows the item's caption next to the edit box.
            view.Enabled = Enabled;
            view.Available = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
            view.ToolTipText = Hint;
        }
    }

    /// <summary>A drop-down menu of its ItemLinks; Popup is raised as it opens, before its items are made.</summary>
    public class BarSubItem : BarItem
    {
        private readonly BarItemLinkCollection m_ItemLinks;

        public BarSubItem() { m_ItemLinks = new BarItemLinkCollection(() => { }); }

        public BarItemLinkCollection ItemLinks { get { return m_ItemLinks; } }
        public event EventHandler Popup;

        protected override ToolStripItem MakeView(BarItemLink link, bool large)
        {
            ToolStripDropDownButton b = new ToolStripDropDownButton();
            b.DropDownItems.Add(new ToolStripMenuItem());
            b.DropDownOpening += delegate
            {
                if (Popup != null) Popup(this, EventArgs.Empty);
                foreach (ToolStripItem old in new List<ToolStripItem>(ViewItems(b))) old.Dispose();
                b.DropDownItems.Clear();
                foreach (BarItemLink l in m_ItemLinks) if (l.Visible) b.DropDownItems.Add(MenuView(l));
            };
            return b;
        }

        private static IEnumerable<ToolStripItem> ViewItems(ToolStripDropDownButton b) { foreach (ToolStripItem i in b.DropDownItems) yield return i; }

        private static ToolStripItem MenuView(BarItemLink l)
        {
            ToolStripItem view = l.Item.CreateView(l, false);
            ToolStripButton button = view as ToolStripButton;
            if (button == null) return view;
            ToolStripMenuItem mi = new ToolStripMenuItem(button.Text, button.Image) { Checked = button.Checked, Enabled = button.Enabled, Available = button.Available, Tag = l };
            mi.Click += delegate { l.Item.OnClick(l); };
            view.Dispose();
            return mi;
        }
    }

    /// <summary>A drop-down list of Strings; choosing one sets ItemIndex and raises ListItemClick.</summary>
    public class BarListItem : BarItem
    {
        private readonly List<string> m_Strings = new List<string>();

        public StringsCollection Strings { get { return new StringsCollection(m_Strings); } }
        public int ItemIndex { get; set; } = -1;
        public bool ShowChecks { get; set; }
        public event ListItemClickEventHandler ListItemClick;

        public void PerformListItemClick(int index)
        {
            ItemIndex = index;
            if (ListItemClick != null) ListItemClick(this, new ListItemClickEventArgs(this, index));
        }

        protected override ToolStripItem MakeView(BarItemLink link, bool large)
        {
            ToolStripDropDownButton b = new ToolStripDropDownButton();
            b.DropDownItems.Add(new ToolStripMenuItem());
            b.DropDownOpening += delegate
            {
                b.DropDownItems.Clear();
                for (int i = 0; i < m_Strings.Count; i++)
                {
                    int index = i;
                    ToolStripMenuItem mi = new ToolStripMenuItem(m_Strings[i]) { Checked = ShowChecks && i == ItemIndex };
                    mi.Click += delegate { PerformListItemClick(index); };
                    b.DropDownItems.Add(mi);
                }
            };
            return b;
        }
    }

    public class StringsCollection
    {
        private readonly List<string> m_List;
        internal StringsCollection(List<string> list) { m_List = list; }
        public int Count { get { return m_List.Count; } }
        public string this[int index] { get { return m_List[index]; } set { m_List[index] = value; } }
        public void Add(string s) { m_List.Add(s); }
        public void AddRange(string[] items) { m_List.AddRange(items); }
        public void Clear() { m_List.Clear(); }
    }

    /// <summary>Buttons kept together in one row; its links are shown in place.</summary>
    public class BarButtonGroup : BarItem
    {
        private readonly BarItemLinkCollection m_ItemLinks = new BarItemLinkCollection(() => { });
        public BarItemLinkCollection ItemLinks { get { return m_ItemLinks; } }
    }

}
