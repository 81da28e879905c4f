// Stand-in for DevExpress.XtraWizard: WizardControl as paged panels under a header (page Text and
// DescriptionText) above Back / Next / Finish / Cancel buttons. SelectedPageChanging may cancel or
// redirect a move (e.Page); AllowNext / AllowBack / AllowCancel enable the buttons; Finish and Cancel
// raise FinishClick / CancelClick and, unless cancelled, close the form with OK / Cancel.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Pages sit inside PageArea, and only the selected page is visible. MoveTo lets
    /// SelectedPageChanging cancel or redirect a move before ShowPage swaps pages, and
    /// UpdateButtons then refreshes the header text and button states. Any change to a page's Allow
    /// flags or Text calls back to the owning control, so the buttons follow it.
    /// </summary>
    public enum Direction { Forward, Backward }
    public enum WizardStyle { Wizard97, WizardAero }

    public class BaseWizardPage : Panel
    {
        private bool m_AllowNext = true, m_AllowBack = true, m_AllowCancel = true, m_AllowFinish = true;
        private string m_Text = "";

        public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }

        internal WizardControl Owner { get { return Parent as WizardControl ?? (Parent == null ? null : Parent.Parent as WizardControl); } }

        public override string Text { get { return m_Text; } set { m_Text = value ?? ""; Changed(); } }
        public bool AllowNext { get { return m_AllowNext; } set { m_AllowNext = value; Changed(); } }
        public bool AllowBack { get { return m_AllowBack; } set { m_AllowBack = value; Changed(); } }
        public bool AllowCancel { get { return m_AllowCancel; } set { m_AllowCancel = value; Changed(); } }
        public bool AllowFinish { get { return m_AllowFinish; } set { m_AllowFinish = value; Changed(); } }

        internal void Changed() { WizardControl w = Owner; if (w != null) w.UpdateButtons(); }
    }

    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; } = "";
    }

    /// <summary>Shows its IntroductionText at the top of the page.</summary>
    public class WelcomeWizardPage : BaseWizardPage
    {
        private readonly Label m_Introduction = new Label { Dock = DockStyle.Top };

        public WelcomeWizardPage() { Controls.Add(m_Introduction); }

        public string IntroductionText { get { return m_Introduction.Text; } set { m_Introduction.Text = value ?? ""; PerformLayout(); } }

        protected override void OnLayout(LayoutEventArgs e)
        {
            m_Introduction.Height = TextRenderer.MeasureText(m_Introduction.Text, m_Introduction.Font, new Size(ClientSize.Width, 0), TextFormatFlags.WordBreak).Height;
            base.OnLayout(e);
        }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl m_Owner;
        internal WizardPageCollection(WizardControl owner) { m_Owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (BaseWizardPage p in pages) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            if (item.Parent != m_Owner.PageArea) m_Owner.PageArea.Controls.Add(item);
            if (Count == 1) m_Owner.ShowPage(item); else m_Owner.UpdateButtons();
        }
    }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; protected set; }
        public Direction Direction { get; private set; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction) { }
        public new BaseWizardPage Page { get { return base.Page; } set { base.Page = value; } }
        public bool Cancel { get; set; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardControl : Control, ISupportInitialize
    {
        private readonly WizardPageCollection m_Pages;
        private readonly Panel m_Header = new Panel { Dock = DockStyle.Top, Height = 64, BackColor = SystemColors.Window };
        private readonly Label m_Title = new Label { Dock = DockStyle.Fill, Font = new Font(SystemFonts.DefaultFont.FontFamily, 11f, FontStyle.Bold), Padding = new Padding(10, 8, 0, 0) };
        private readonly Label m_Description = new Label { Dock = DockStyle.Bottom, Height = 22, Padding = new Padding(24, 0, 0, 0) };
        private readonly PictureBox m_HeaderImage = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Panel m_Buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        internal readonly Panel PageArea = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10) };
        private readonly Button m_Back = new Button { Text = "< Back", Width = 80 }, m_Next = new Button { Text = "Next >", Width = 80 }, m_Cancel = new Button { Text = "Cancel", Width = 80 };
        private BaseWizardPage m_SelectedPage;

        public WizardControl()
        {
            m_Pages = new WizardPageCollection(this);
            m_Header.Controls.Add(m_Title);
            m_Header.Controls.Add(m_Description);
            m_Header.Controls.Add(m_HeaderImage);
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            flow.Controls.AddRange(new Control[] { m_Cancel, m_Next, m_Back });
            m_Buttons.Controls.Add(flow);
            m_Back.Click += delegate { GoBack(); };
            m_Next.Click += delegate { if (IsLastPage) Finish(); else GoNext(); };
            m_Cancel.Click += delegate { Cancel(); };
            base.Controls.Add(PageArea);
            base.Controls.Add(m_Buttons);
            base.Controls.Add(m_Header);
            Size = new Size(600, 420);
        }

        public WizardPageCollection Pages { get { return m_Pages; } }
        public Image HeaderImage { get { return m_HeaderImage.Image; } set { m_HeaderImage.Image = value; } }
        /// <summary>
        /// Image, ImageLayout and WizardStyle are only stored in this stub and are never drawn;
        /// DevExpress uses them to paint the wizard's background and choose its overall look.
        /// </summary>
        public Image Image { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public WizardStyle WizardStyle { get; set; }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;

        public BaseWizardPage SelectedPage
        {
            get { return m_SelectedPage; }
            set { if (value != null && value != m_SelectedPage) MoveTo(value, m_Pages.IndexOf(value) < m_Pages.IndexOf(m_SelectedPage) ? Direction.Backward : Direction.Forward); }
        }

        private bool IsLastPage { get { return m_Pages.IndexOf(m_SelectedPage) == m_Pages.Count - 1 || m_SelectedPage is CompletionWizardPage; } }

        /// <summary>Pages added as child controls (as designers do) join Pages when Pages is filled.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            BaseWizardPage page = e.Control as BaseWizardPage;
            if (page != null) { base.Controls.Remove(page); PageArea.Controls.Add(page); }
        }

        /// <summary>Moves to the next page as the Next button does.</summary>
        public bool GoNext()
        {
            int i = m_Pages.IndexOf(m_SelectedPage);
            if (i >= m_Pages.Count - 1 || !m_SelectedPage.AllowNext) return false;
            return MoveTo(m_Pages[i + 1], Direction.Forward);
        }

        /// <summary>Moves to the previous page as the Back button does.</summary>
        public bool GoBack()
        {
            int i = m_Pages.IndexOf(m_SelectedPage);
            if (i <= 0 || !m_SelectedPage.AllowBack) return false;
            return MoveTo(m_Pages[i - 1], Direction.Backward);
        }

        private bool MoveTo(BaseWizardPage page, Direction direction)
        {
            BaseWizardPage prev = m_SelectedPage;
            if (SelectedPageChanging != null)
            {
                WizardPageChangingEventArgs e = new WizardPageChangingEventArgs(prev, page, direction);
                SelectedPageChanging(this, e);
                if (e.Cancel || e.Page == null) return false;
                page = e.Page;
            }
            ShowPage(page);
            if (SelectedPageChanged != null) SelectedPageChanged(this, new WizardPageChangedEventArgs(prev, page, direction));
            return true;
        }

        internal void ShowPage(BaseWizardPage page)
        {
            foreach (BaseWizardPage p in m_Pages) p.Visible = p == page;
            m_SelectedPage = page;
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            BaseWizardPage p = m_SelectedPage;
            if (p == null) return;
            int i = m_Pages.IndexOf(p);
            m_Title.Text = p.Text;
            WizardPage wp = p as WizardPage;
            m_Description.Text = wp != null ? wp.DescriptionText : "";
            m_Back.Enabled = i > 0 && p.AllowBack && !(p is WelcomeWizardPage);
            m_Next.Text = IsLastPage ? "Finish" : "Next >";
            m_Next.Enabled = IsLastPage ? p.AllowFinish : p.AllowNext;
            m_Cancel.Enabled = p.AllowCancel;
        }

        /// <summary>Finish: FinishClick, then the form closes with OK unless cancelled.</summary>
        public void Finish()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (FinishClick != null) FinishClick(this, e);
            if (e.Cancel) return;
            Form f = FindForm();
            if (f != null) { f.DialogResult = DialogResult.OK; f.Close(); }
        }

        /// <summary>Cancel: CancelClick, then the form closes with Cancel unless cancelled.</summary>
        public void Cancel()
        {
            if (m_SelectedPage != null && !m_SelectedPage.AllowCancel) return;
            CancelEventArgs e = new CancelEventArgs();
            if (CancelClick != null) CancelClick(this, e);
            if (e.Cancel) return;
            Form f = FindForm();
            if (f != null) { f.DialogResult = DialogResult.Cancel; f.Close(); }
        }

        public void BeginInit() { }
        public void EndInit() { if (m_SelectedPage == null && m_Pages.Count > 0) ShowPage(m_Pages[0]); else UpdateButtons(); }
    }
}
