// Stand-in for DevExpress.XtraTab: XtraTabControl over a TabControl and XtraTabPage over a TabPage;
// SelectedPageChanged follows the selection; ShowTabHeader False hides the headers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Image and Appearance are only stored in this stub. DevExpress uses them to style the
        /// page and to draw the image in its tab header.
        /// </summary>
        public Image Image { get; set; }
    }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl m_Owner;
        internal XtraTabPageCollection(XtraTabControl owner) { m_Owner = owner; }
        public int Count { get { return ((TabControl)m_Owner).TabPages.Count; } }
        public XtraTabPage this[int index] { get { return (XtraTabPage)((TabControl)m_Owner).TabPages[index]; } }
        public void Add(XtraTabPage page) { ((TabControl)m_Owner).TabPages.Add(page); }
        public XtraTabPage Add(string text) { XtraTabPage p = new XtraTabPage(text); Add(p); return p; }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }
        public void Remove(XtraTabPage page) { ((TabControl)m_Owner).TabPages.Remove(page); }
        public int IndexOf(XtraTabPage page) { return ((TabControl)m_Owner).TabPages.IndexOf(page); }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection m_Pages;
        private DefaultBoolean m_ShowTabHeader = DefaultBoolean.Default;
        private XtraTabPage m_Current;

        public XtraTabControl() { m_Pages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get { return m_Pages; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Appearance and BorderStyle are only stored here and nothing reads them, whereas in
        /// DevExpress they set the control's look and border.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { SelectedTab = value; } }

        public DefaultBoolean ShowTabHeader
        {
            get { return m_ShowTabHeader; }
            set
            {
                m_ShowTabHeader = value;
                if (value == DefaultBoolean.False) { Appearance2 = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
                else { Appearance2 = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; }
            }
        }
        private TabAppearance Appearance2 { get { return base.Appearance; } set { base.Appearance = value; } }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage prev = m_Current;
            m_Current = SelectedTabPage;
            if (SelectedPageChanged != null && prev != m_Current) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, m_Current));
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (m_Current == null) m_Current = SelectedTab as XtraTabPage; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
