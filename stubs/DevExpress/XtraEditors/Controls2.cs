// Stand-in for the DevExpress.XtraEditors plain controls: XtraForm, XtraUserControl, LabelControl,
// SimpleButton, PanelControl, GroupControl, DataNavigator / ControlNavigator (a row of buttons moving
// and editing a CurrencyManager or an INavigatableControl), DXErrorProvider (over ErrorProvider),
// and DXPopupMenu (DevExpress.Utils.Menu, shown as a ContextMenuStrip).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    /// <summary>
    /// Appearance and LookAndFeel are only held in this stub and never applied to the form, unlike
    /// DevExpress, where they set the form's colours, font and skin.
    /// </summary>
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        private readonly AppearanceObject m_Appearance = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get { return m_LookAndFeel; } }
        public AppearanceObject Appearance { get { return m_Appearance; } }
    }

    public class XtraUserControl : UserControl
    {
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        public UserLookAndFeel LookAndFeel { get { return m_LookAndFeel; } }
    }

    internal static class AppearanceApply
    {
        /// <summary>Copies the appearance's colours and font that are set onto the control.</summary>
        internal static void To(AppearanceObject a, Control c)
        {
            if (a.Font != null && !a.Font.Equals(c.Font)) c.Font = a.Font;
            if (!a.ForeColor.IsEmpty && a.ForeColor != c.ForeColor) c.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty && a.BackColor != c.BackColor) c.BackColor = a.BackColor;
        }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject m_Appearance = new AppearanceObject();
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        private LabelAutoSizeMode m_AutoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl() { AutoSize = true; }

        public UserLookAndFeel LookAndFeel { get { return m_LookAndFeel; } }
        public AppearanceObject Appearance { get { return m_Appearance; } }
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return m_AutoSizeMode; }
            // Vertical here only turns AutoSize off, unlike DevExpress, where it wraps the text
            // and grows the label's height to fit.
            set { m_AutoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            AppearanceApply.To(m_Appearance, this);
            // Only the horizontal alignment is read and the text always sits at the top, unlike
            // DevExpress, which also honours TextOptions.VAlignment.
            ContentAlignment align = m_Appearance.TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.TopCenter
                : m_Appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
            if (TextAlign != align) TextAlign = align;
            base.OnPaint(e);
        }
    }

    public class SimpleButton : Button
    {
        private readonly AppearanceObject m_Appearance = new AppearanceObject();
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        public AppearanceObject Appearance { get { return m_Appearance; } }
        public UserLookAndFeel LookAndFeel { get { return m_LookAndFeel; } }
        /// <summary>
        /// Held but not used in this stub, whereas DevExpress places the button's image by this
        /// value.
        /// </summary>
        public ImageLocation ImageLocation { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            AppearanceApply.To(m_Appearance, this);
            base.OnPaint(pevent);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject m_Appearance = new AppearanceObject();
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        private BorderStyles m_BorderStyle;

        public AppearanceObject Appearance { get { return m_Appearance; } }
        public UserLookAndFeel LookAndFeel { get { return m_LookAndFeel; } }
        public new BorderStyles BorderStyle
        {
            get { return m_BorderStyle; }
            // Any style other than NoBorder becomes a plain single line here, whereas DevExpress
            // draws each style, or the skin border, differently.
            set { m_BorderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        /// <summary>
        /// The appearance is copied only here, so changes to Appearance made after EndInit don't
        /// reach the panel in this stub, unlike DevExpress, which repaints with them.
        /// </summary>
        public void EndInit() { AppearanceApply.To(m_Appearance, this); }
    }

    /// <summary>A panel with its Text as a caption bar.</summary>
    public class GroupControl : PanelControl
    {
        private const int CaptionHeight = 20;
        private bool m_ShowCaption = true;

        public GroupControl() { base.Padding = new Padding(2, CaptionHeight + 2, 2, 2); }

        public bool ShowCaption
        {
            get { return m_ShowCaption; }
            set { m_ShowCaption = value; Padding = new Padding(2, value ? CaptionHeight + 2 : 2, 2, 2); Invalidate(); }
        }

        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_ShowCaption) return;
            Rectangle r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, r);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), new Rectangle(6, 0, Width - 12, CaptionHeight),
                SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    #region Navigators

    /// <summary>A control a ControlNavigator moves through (the grids implement it).</summary>
    public interface INavigatableControl
    {
        void AddNavigator(INavigatorOwner owner);
        void RemoveNavigator(INavigatorOwner owner);
        bool IsActionEnabled(NavigatorButtonType type);
        void DoAction(NavigatorButtonType type);
        int Position { get; }
        int RecordCount { get; }
    }

    /// <summary>A navigator; the navigated control calls RefreshButtons when its position or count changes.</summary>
    public interface INavigatorOwner
    {
        void RefreshButtons();
    }

    public class NavigatorButton
    {
        internal Button m_Control;
        private bool m_Visible = true;
        private bool m_Enabled = true;

        internal NavigatorButton(NavigatorButtonType type, string caption, string hint) { ButtonType = type; Caption = caption; Hint = hint; }

        public NavigatorButtonType ButtonType { get; private set; }
        public string Hint { get; set; }
        internal string Caption { get; private set; }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; if (m_Control != null) m_Control.Visible = value; } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; if (m_Control != null) m_Control.Enabled = value; } }
    }

    public class NavigatorButtons
    {
        private readonly List<NavigatorButton> m_All = new List<NavigatorButton>();

        internal NavigatorButtons()
        {
            First = Add(NavigatorButtonType.First, "|<", "First");
            PrevPage = Add(NavigatorButtonType.PrevPage, "<<", "Previous Page");
            Prev = Add(NavigatorButtonType.Prev, "<", "Previous");
            Next = Add(NavigatorButtonType.Next, ">", "Next");
            NextPage = Add(NavigatorButtonType.NextPage, ">>", "Next Page");
            Last = Add(NavigatorButtonType.Last, ">|", "Last");
            Append = Add(NavigatorButtonType.Append, "+", "Append");
            Remove = Add(NavigatorButtonType.Remove, "-", "Delete");
            Edit = Add(NavigatorButtonType.Edit, "Edit", "Edit");
            EndEdit = Add(NavigatorButtonType.EndEdit, "✓", "End Edit");
            CancelEdit = Add(NavigatorButtonType.CancelEdit, "X", "Cancel Edit");
        }

        private NavigatorButton Add(NavigatorButtonType t, string caption, string hint) { NavigatorButton b = new NavigatorButton(t, caption, hint); m_All.Add(b); return b; }
        internal IList<NavigatorButton> All { get { return m_All; } }

        public NavigatorButton First { get; private set; }
        public NavigatorButton PrevPage { get; private set; }
        public NavigatorButton Prev { get; private set; }
        public NavigatorButton Next { get; private set; }
        public NavigatorButton NextPage { get; private set; }
        public NavigatorButton Last { get; private set; }
        public NavigatorButton Append { get; private set; }
        public NavigatorButton Remove { get; private set; }
        public NavigatorButton Edit { get; private set; }
        public NavigatorButton EndEdit { get; private set; }
        public NavigatorButton CancelEdit { get; private set; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>A strip of navigation buttons and a "Record N of M" text.</summary>
    public abstract class NavigatorBase : Control, INavigatorOwner
    {
        private readonly NavigatorButtons m_Buttons = new NavigatorButtons();
        private readonly Label m_Text = new Label();
        private NavigatorButtonsTextLocation m_TextLocation = NavigatorButtonsTextLocation.Center;

        protected NavigatorBase()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
            ToolTip tip = new ToolTip();
            foreach (NavigatorButton nb in m_Buttons.All)
            {
                NavigatorButton button = nb;
                Button b = new Button { Text = nb.Caption, Width = Math.Max(20, TextRenderer.MeasureText(nb.Caption, Font).Width + 6), Height = 22, Margin = new Padding(0), TabStop = false };
                b.Click += delegate { OnButtonClick(button); };
                b.MouseEnter += delegate { tip.SetToolTip(b, button.Hint); };
                nb.m_Control = b;
                panel.Controls.Add(b);
            }
            m_Buttons.Edit.Visible = false;
            m_Text.AutoSize = true; m_Text.Margin = new Padding(4, 5, 0, 0);
            panel.Controls.Add(m_Text);
            Controls.Add(panel);
            Size = new Size(280, 24);
        }

        public NavigatorButtons Buttons { get { return m_Buttons; } }
        /// <summary>
        /// Stored but never drawn in this stub, unlike DevExpress, which draws the chosen border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public NavigatorButtonsTextLocation TextLocation
        {
            get { return m_TextLocation; }
            // Begin, Center and End all show the text after the buttons in this stub, whereas
            // DevExpress places it at the beginning, centre or end.
            set { m_TextLocation = value; m_Text.Visible = value != NavigatorButtonsTextLocation.None; }
        }
        public event NavigatorButtonClickEventHandler ButtonClick;

        protected abstract bool IsActionEnabled(NavigatorButtonType type);
        protected abstract void DoAction(NavigatorButtonType type);
        protected abstract int CurrentPosition { get; }
        protected abstract int CurrentCount { get; }

        /// <summary>Raises ButtonClick, then does the button's action unless a handler set Handled.</summary>
        public void PerformClick(NavigatorButton button) { OnButtonClick(button); }

        private void OnButtonClick(NavigatorButton button)
        {
            NavigatorButtonClickEventArgs e = new NavigatorButtonClickEventArgs(button);
            if (ButtonClick != null) ButtonClick(this, e);
            if (!e.Handled && IsActionEnabled(button.ButtonType)) DoAction(button.ButtonType);
            RefreshButtons();
        }

        public void RefreshButtons()
        {
            foreach (NavigatorButton b in m_Buttons.All) b.m_Control.Enabled = b.Enabled && IsActionEnabled(b.ButtonType);
            m_Text.Text = string.Format("Record {0} of {1}", CurrentCount == 0 ? 0 : CurrentPosition + 1, CurrentCount);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); RefreshButtons(); }
    }

    /// <summary>Navigates and edits the CurrencyManager of its DataSource.</summary>
    public class DataNavigator : NavigatorBase
    {
        private object m_DataSource;
        private string m_DataMember = "";
        private CurrencyManager m_Manager;

        public object DataSource { get { return m_DataSource; } set { m_DataSource = value; Attach(); } }
        public string DataMember { get { return m_DataMember; } set { m_DataMember = value ?? ""; Attach(); } }
        public int Position { get { return CurrentPosition; } set { if (Manager != null) Manager.Position = value; } }

        private CurrencyManager Manager
        {
            get { if (m_Manager == null && m_DataSource != null && BindingContext != null) Attach(); return m_Manager; }
        }

        private void Attach()
        {
            if (m_Manager != null) { m_Manager.PositionChanged -= Manager_Changed; m_Manager.ListChanged -= Manager_Changed; }
            m_Manager = m_DataSource == null || BindingContext == null ? null : (CurrencyManager)BindingContext[m_DataSource, m_DataMember];
            if (m_Manager != null) { m_Manager.PositionChanged += Manager_Changed; m_Manager.ListChanged += Manager_Changed; }
            RefreshButtons();
        }

        private void Manager_Changed(object sender, EventArgs e) { RefreshButtons(); }

        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); Attach(); }

        protected override int CurrentPosition { get { return Manager == null ? -1 : Manager.Position; } }
        protected override int CurrentCount { get { return Manager == null ? 0 : Manager.Count; } }

        protected override bool IsActionEnabled(NavigatorButtonType type)
        {
            CurrencyManager m = Manager;
            if (m == null) return false;
            switch (type)
            {
                case NavigatorButtonType.First: case NavigatorButtonType.Prev: case NavigatorButtonType.PrevPage: return m.Position > 0;
                case NavigatorButtonType.Next: case NavigatorButtonType.Last: case NavigatorButtonType.NextPage: return m.Position < m.Count - 1;
                case NavigatorButtonType.Append: return true;
                default: return m.Count > 0;
            }
        }

        protected override void DoAction(NavigatorButtonType type)
        {
            CurrencyManager m = Manager;
            switch (type)
            {
                case NavigatorButtonType.First: m.Position = 0; break;
                case NavigatorButtonType.Prev: m.Position--; break;
                case NavigatorButtonType.PrevPage: m.Position = Math.Max(0, m.Position - 10); break;
                case NavigatorButtonType.Next: m.Position++; break;
                case NavigatorButtonType.NextPage: m.Position = Math.Min(m.Count - 1, m.Position + 10); break;
                case NavigatorButtonType.Last: m.Position = m.Count - 1; break;
                case NavigatorButtonType.Append: m.AddNew(); break;
                case NavigatorButtonType.Remove: m.RemoveAt(m.Position); break;
                case NavigatorButtonType.EndEdit: m.EndCurrentEdit(); break;
                case NavigatorButtonType.CancelEdit: m.CancelCurrentEdit(); break;
            }
        }
    }

    /// <summary>Navigates an INavigatableControl (a grid).</summary>
    public class ControlNavigator : NavigatorBase
    {
        private INavigatableControl m_Control;

        public INavigatableControl NavigatableControl
        {
            get { return m_Control; }
            set
            {
                if (m_Control != null) m_Control.RemoveNavigator(this);
                m_Control = value;
                if (m_Control != null) m_Control.AddNavigator(this);
                RefreshButtons();
            }
        }

        protected override int CurrentPosition { get { return m_Control == null ? -1 : m_Control.Position; } }
        protected override int CurrentCount { get { return m_Control == null ? 0 : m_Control.RecordCount; } }
        protected override bool IsActionEnabled(NavigatorButtonType type) { return m_Control != null && m_Control.IsActionEnabled(type); }
        protected override void DoAction(NavigatorButtonType type) { m_Control.DoAction(type); }
    }

    #endregion
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Over ErrorProvider: an error text and type per control.</summary>
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider m_Provider = new ErrorProvider();
        private readonly Dictionary<Control, ErrorType> m_Types = new Dictionary<Control, ErrorType>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container.Add(this); }

        public ContainerControl ContainerControl { get { return m_Provider.ContainerControl; } set { m_Provider.ContainerControl = value; } }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            m_Provider.SetError(control, errorText ?? "");
            // The error type is recorded but not shown: every error gets ErrorProvider's single
            // icon here, whereas DevExpress picks the icon by ErrorType.
            if (string.IsNullOrEmpty(errorText)) m_Types.Remove(control); else m_Types[control] = errorType;
        }
        public string GetError(Control control) { return m_Provider.GetError(control); }
        public bool HasErrors { get { return m_Types.Count > 0; } }
        public void ClearErrors() { foreach (Control c in new List<Control>(m_Types.Keys)) SetError(c, ""); }

        protected override void Dispose(bool disposing) { if (disposing) m_Provider.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public event EventHandler Click;
        internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }

    /// <summary>A popup menu, shown as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXMenuItem
    {
        private readonly DXMenuItemCollection m_Items = new DXMenuItemCollection();
        public DXMenuItemCollection Items { get { return m_Items; } }

        internal void ShowAt(Control control, Point point)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (DXMenuItem item in m_Items)
            {
                if (!item.Visible) continue;
                DXMenuItem it = item;
                ToolStripItem ti = strip.Items.Add(item.Caption, item.Image, delegate { it.RaiseClick(); });
                ti.Enabled = item.Enabled;
            }
            if (strip.Items.Count > 0) strip.Show(control, point);
        }
    }
}
