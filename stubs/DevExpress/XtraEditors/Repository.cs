// Stand-in for DevExpress.XtraEditors.Repository: repository items, the settings and events of an
// editor kept apart from it, so that a grid, a bar item or a standalone editor can share them.
// An editor raises its item's events with itself as sender; CreateEditor makes the WinForms editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings and events of an editor, shared by every editor made from it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool m_ReadOnly;
        private string m_NullText = "";
        private readonly AppearanceObject m_Appearance = new AppearanceObject();
        private readonly AppearanceObject m_AppearanceReadOnly = new AppearanceObject();
        private readonly FormatInfo m_DisplayFormat = new FormatInfo();

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get { return m_Appearance; } }
        public AppearanceObject AppearanceReadOnly { get { return m_AppearanceReadOnly; } }
        public FormatInfo DisplayFormat { get { return m_DisplayFormat; } }
        public bool ReadOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; OnPropertiesChanged(); } }
        public string NullText { get { return m_NullText; } set { m_NullText = value ?? ""; OnPropertiesChanged(); } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler Click;

        /// <summary>Raised when a setting that the editors show changes; editors re-read the item.</summary>
        internal event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() { if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty); }

        public virtual void BeginInit() { }
        public virtual void EndInit() { OnPropertiesChanged(); }

        /// <summary>The text that shows <paramref name="editValue"/>: FormatEditValue first, then DisplayFormat.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(editValue);
            if (FormatEditValue != null) FormatEditValue(this, e);
            if (e.Handled) return Convert.ToString(e.Value);
            return DisplayFormat.GetDisplayText(editValue);
        }

        /// <summary>
        /// Makes the WinForms editor for this item, showing and raising this item's settings and events
        /// (sender = the editor). Grids use it for cell editing: ed = item.CreateEditor();
        /// ed.InitEditValue(cellValue) (no Changing/Changed events); host ed over the cell, focus it;
        /// when done read ed.EditValue (ed.IsModified says whether the user changed it), then dispose it.
        /// </summary>
        public virtual BaseEdit CreateEditor() { return Bind(new TextEdit()); }

        protected BaseEdit Bind(BaseEdit edit) { edit.SetProperties(this); return edit; }

        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (EditValueChanging != null) EditValueChanging(sender, e);
            return !e.Cancel;
        }
        internal void RaiseEditValueChanged(object sender) { if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty); }
        internal void RaiseClick(object sender) { if (Click != null) Click(sender, EventArgs.Empty); }
    }

    /// <summary>The RepositoryItems of a ribbon, grid or PersistentRepository.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
        public RepositoryItem this[string name] { get { foreach (RepositoryItem i in this) if (i.Name == name) return i; return null; } }
    }

    public class PersistentRepository : Component
    {
        private readonly RepositoryItemCollection m_Items = new RepositoryItemCollection();
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container.Add(this); }
        public RepositoryItemCollection Items { get { return m_Items; } }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char m_PasswordChar;
        private readonly MaskProperties m_Mask = new MaskProperties();
        public MaskProperties Mask { get { return m_Mask; } }
        public int MaxLength { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public char PasswordChar { get { return m_PasswordChar; } set { m_PasswordChar = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() { return Bind(new TextEdit()); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public override BaseEdit CreateEditor() { return Bind(new MemoEdit()); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection m_Buttons = new EditorButtonCollection();
        private TextEditStyles m_TextEditStyle;
        public RepositoryItemButtonEdit() { m_Buttons.Add(new EditorButton()); m_Buttons.m_Default = true; }
        public EditorButtonCollection Buttons { get { return m_Buttons; } }
        public TextEditStyles TextEditStyle { get { return m_TextEditStyle; } set { m_TextEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        public override BaseEdit CreateEditor() { return Bind(new ButtonEdit()); }

        /// <summary>
        /// This stub raises ButtonPressed and then ButtonClick back to back from one call. In
        /// DevExpress, ButtonPressed comes when the button is pressed, and ButtonClick only when it
        /// is then released over it. Handlers here therefore cannot tell the two moments apart.
        /// </summary>
        internal void RaiseButtonPressed(object sender, EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            if (ButtonPressed != null) ButtonPressed(sender, e);
            if (ButtonClick != null) ButtonClick(sender, e);
        }
    }

    /// <summary>
    /// This stub derives it from the button-edit item, so it is not a RepositoryItemPopupBase and a
    /// type check for popup items misses it. In DevExpress the memo-ex item is a popup (blob)
    /// editor item.
    /// </summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public override BaseEdit CreateEditor() { return Bind(new MemoExEdit()); }
    }

    /// <summary>An editor with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons[0].Kind = ButtonPredefines.Combo; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection m_Items = new ComboBoxItemCollection();
        public ComboBoxItemCollection Items { get { return m_Items; } }
        public int DropDownRows { get; set; } = 7;
        public override BaseEdit CreateEditor() { return Bind(new ComboBoxEdit()); }
    }

    /// <summary>A drop-down of the rows of DataSource that shows DisplayMember and edits ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object m_DataSource;
        private string m_DisplayMember = "";
        private string m_ValueMember = "";
        public object DataSource { get { return m_DataSource; } set { m_DataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return m_DisplayMember; } set { m_DisplayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return m_ValueMember; } set { m_ValueMember = value ?? ""; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new LookUpEdit()); }

        /// <summary>The rows of DataSource as (value, display text) pairs.</summary>
        internal List<KeyValuePair<object, string>> GetItems()
        {
            List<KeyValuePair<object, string>> result = new List<KeyValuePair<object, string>>();
            IList list = m_DataSource == null ? null : ListBindingHelper.GetList(m_DataSource) as IList;
            if (list == null) return result;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(m_DataSource);
            PropertyDescriptor vp = m_ValueMember == "" ? null : props.Find(m_ValueMember, true);
            PropertyDescriptor dp = m_DisplayMember == "" ? null : props.Find(m_DisplayMember, true);
            foreach (object row in list)
            {
                object value = vp == null ? row : vp.GetValue(row);
                object display = dp == null ? value : dp.GetValue(row);
                result.Add(new KeyValuePair<object, string>(value, Convert.ToString(display)));
            }
            return result;
        }

        internal static bool ValuesEqual(object a, object b)
        {
            if (a == null || a == DBNull.Value || b == null || b == DBNull.Value) return false;
            if (a.Equals(b)) return true;
            try { return Convert.ToString(a) == Convert.ToString(b); } catch { return false; }
        }

        public override string GetDisplayText(object editValue)
        {
            foreach (KeyValuePair<object, string> item in GetItems())
                if (ValuesEqual(item.Key, editValue)) return item.Value;
            return editValue == null || editValue == DBNull.Value ? NullText : base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection m_Columns = new LookUpColumnInfoCollection();
        public LookUpColumnInfoCollection Columns { get { return m_Columns; } }
        public int DropDownRows { get; set; } = 7;
        public override BaseEdit CreateEditor() { return Bind(new LookUpEdit()); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private RepositoryItemTimeEdit m_VistaTimeProperties;
        public RepositoryItemTimeEdit VistaTimeProperties { get { return m_VistaTimeProperties ?? (m_VistaTimeProperties = new RepositoryItemTimeEdit()); } }
        public DefaultBoolean AllowNullInput { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new DateEdit()); }

        /// <summary>The .NET format the editor shows: Mask.EditMask, else DisplayFormat, else the short date.</summary>
        internal string DateFormat
        {
            get
            {
                string f = !string.IsNullOrEmpty(Mask.EditMask) ? Mask.EditMask : DisplayFormat.FormatString;
                if (string.IsNullOrEmpty(f)) f = "d";
                System.Globalization.DateTimeFormatInfo fi = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                switch (f)
                {
                    case "d": return fi.ShortDatePattern;
                    case "D": return fi.LongDatePattern;
                    case "g": return fi.ShortDatePattern + " " + fi.ShortTimePattern;
                    case "G": return fi.ShortDatePattern + " " + fi.LongTimePattern;
                    case "t": return fi.ShortTimePattern;
                    case "T": return fi.LongTimePattern;
                    default: return f.Replace("{0:", "").Replace("}", "");
                }
            }
        }
    }

    /// <summary>
    /// This stub derives it from the date-edit item, so a time item also passes type checks for
    /// RepositoryItemDateEdit and RepositoryItemPopupBase and inherits MinValue, MaxValue and
    /// DateFormat. In DevExpress the time item derives from the spin-edit base item instead.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemDateEdit
    {
        public RepositoryItemTimeEdit() { Buttons[0].Kind = ButtonPredefines.SpinUp; }
        public override BaseEdit CreateEditor() { return Bind(new TimeEdit()); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { Buttons[0].Kind = ButtonPredefines.SpinUp; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() { return Bind(new SpinEdit()); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string m_Caption = "";
        public RepositoryItemCheckEdit() { ValueChecked = true; ValueUnchecked = false; }
        public string Caption { get { return m_Caption; } set { m_Caption = value ?? ""; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new CheckEdit()); }

        public override string GetDisplayText(object editValue)
        {
            return RepositoryItemLookUpEditBase.ValuesEqual(editValue, ValueChecked) ? "Checked" : "Unchecked";
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public override BaseEdit CreateEditor() { return Bind(new PictureEdit()); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public override BaseEdit CreateEditor() { return Bind(new ProgressBarControl()); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection m_Items = new RadioGroupItemCollection();
        public RadioGroupItemCollection Items { get { return m_Items; } }
        public int Columns { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new RadioGroup()); }

        public override string GetDisplayText(object editValue)
        {
            foreach (RadioGroupItem i in m_Items) if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override BaseEdit CreateEditor() { return Bind(new HyperLinkEdit()); }
    }
}
