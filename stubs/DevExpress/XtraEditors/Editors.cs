// Stand-in for the DevExpress.XtraEditors data editors (BaseEdit and TextEdit, MemoEdit, ButtonEdit,
// ComboBoxEdit, LookUpEdit, DateEdit, TimeEdit, SpinEdit, CheckEdit, PictureEdit, ProgressBarControl,
// RadioGroup, HyperLinkEdit): each is a Control hosting the matching WinForms control; EditValue is
// bindable and raises its repository item's EditValueChanging (cancellable) and EditValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        private RepositoryItem m_Properties;
        private object m_EditValue;
        private int m_Silent;

        public BaseEdit()
        {
            SetProperties(CreateRepositoryItem());
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        internal void SetProperties(RepositoryItem item)
        {
            if (m_Properties != null) m_Properties.PropertiesChanged -= Properties_Changed;
            m_Properties = item;
            m_Properties.PropertiesChanged += Properties_Changed;
            ApplyProperties();
            ShowValue();
        }

        private void Properties_Changed(object sender, EventArgs e) { ApplyProperties(); ShowValue(); }

        public RepositoryItem Properties { get { return m_Properties; } }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return m_EditValue; }
            set { ChangeEditValue(value); }
        }

        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        /// <summary>
        /// ErrorText only stores the string in this stub and nothing shows it, unlike DevExpress
        /// editors, which show an error icon beside the editor while ErrorText is set.
        /// </summary>
        public string ErrorText { get; set; }

        public override string Text
        {
            get { return Properties.GetDisplayText(m_EditValue); }
            set { EditValue = value; }
        }

        public event EventHandler EditValueChanged { add { Properties.EditValueChanged += value; } remove { Properties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { Properties.EditValueChanging += value; } remove { Properties.EditValueChanging -= value; } }

        /// <summary>Sets the value without raising EditValueChanging/EditValueChanged (grids and bar items opening an editor).</summary>
        public void InitEditValue(object value)
        {
            m_EditValue = value; OldEditValue = value; IsModified = false;
            ShowValue();
        }

        /// <summary>Changes the value through EditValueChanging; false (and the old value shown again) when cancelled.</summary>
        protected bool ChangeEditValue(object value)
        {
            if (Equals(value, m_EditValue)) { ShowValue(); return true; }
            if (m_Silent == 0 && !Properties.RaiseEditValueChanging(this, new ChangingEventArgs(m_EditValue, value)))
            {
                ShowValue();
                return false;
            }
            OldEditValue = m_EditValue;
            m_EditValue = value;
            IsModified = true;
            ShowValue();
            if (m_Silent > 0) return true;
            if (EditValueSet != null) EditValueSet(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
            return true;
        }

        /// <summary>Raised before EditValueChanged when the value changed: a grid cell's editor posts it to the row then.</summary>
        internal event EventHandler EditValueSet;

        /// <summary>Called by the hosted control when the user changed it.</summary>
        protected void UserChanged(object value)
        {
            if (m_Silent > 0) return;
            ChangeEditValue(value);
        }

        private void ShowValue()
        {
            m_Silent++;
            try { ShowEditValue(m_EditValue); }
            finally { m_Silent--; }
        }

        /// <summary>Puts the value into the hosted control.</summary>
        protected virtual void ShowEditValue(object value) { }
        /// <summary>Re-reads the repository item's settings.</summary>
        protected virtual void ApplyProperties() { }

        public virtual void SelectAll() { }

        protected static bool IsNull(object value) { return value == null || value == DBNull.Value; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Properties != null) m_Properties.PropertiesChanged -= Properties_Changed;
            base.Dispose(disposing);
        }

        internal static void Host(Control owner, Control inner)
        {
            inner.Dock = DockStyle.Fill;
            owner.Controls.Add(inner);
            inner.GotFocus += delegate { owner.Invalidate(); };
            inner.Click += delegate { owner.OnInnerClick(); };
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyProperties();
            ShowValue();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0) Controls[0].Focus();
        }
    }

    internal static class ControlClick
    {
        internal static void OnInnerClick(this Control c) { typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty }); }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox m_TextBox = new TextBox();

        public TextEdit()
        {
            m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Host(this, m_TextBox);
            m_TextBox.TextChanged += delegate { OnTextBoxChanged(); };
            m_TextBox.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            m_TextBox.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected virtual void OnTextBoxChanged() { UserChanged(m_TextBox.Text); }

        protected override void ShowEditValue(object value)
        {
            if (m_TextBox == null) return;
            m_TextBox.Text = IsNull(value) ? "" : Focused || m_TextBox.Focused ? Convert.ToString(value) : Properties.GetDisplayText(value);
        }

        protected override void ApplyProperties()
        {
            if (m_TextBox == null || !(base.Properties is RepositoryItemTextEdit)) return;
            m_TextBox.ReadOnly = Properties.ReadOnly;
            m_TextBox.PasswordChar = Properties.PasswordChar;
            m_TextBox.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            if (Properties.MaxLength > 0) m_TextBox.MaxLength = Properties.MaxLength;
        }

        public override void SelectAll() { m_TextBox.SelectAll(); }
        public int SelectionStart { get { return m_TextBox.SelectionStart; } set { m_TextBox.SelectionStart = value; } }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { m_TextBox.Multiline = true; Size = new Size(100, 96); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (m_TextBox == null || !(base.Properties is RepositoryItemMemoEdit)) return;
            m_TextBox.ScrollBars = Properties.ScrollBars;
            m_TextBox.WordWrap = Properties.WordWrap;
        }
    }

    /// <summary>A text box with the item's buttons at its side; clicking one raises ButtonPressed and ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> m_ButtonControls = new List<Button>();

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemButtonEdit p = base.Properties as RepositoryItemButtonEdit;
            if (p == null || m_TextBox == null) return;
            if (p.TextEditStyle != TextEditStyles.Standard) m_TextBox.ReadOnly = true;
            MakeButtons(this, p, m_ButtonControls, ShowsButtonItself);
        }

        /// <summary>Buttons of kinds the hosted control already shows (a combo's arrow) get no button.</summary>
        protected virtual bool ShowsButtonItself(EditorButton b) { return false; }

        internal static void MakeButtons(BaseEdit owner, RepositoryItemButtonEdit p, List<Button> made, Predicate<EditorButton> skip)
        {
            foreach (Button b in made) { owner.Controls.Remove(b); b.Dispose(); }
            made.Clear();
            foreach (EditorButton eb in p.Buttons)
            {
                if (!eb.Visible || skip(eb)) continue;
                EditorButton button = eb;
                Button b = new Button();
                b.Text = eb.DisplayCaption;
                b.Image = eb.Image;
                b.Enabled = eb.Enabled;
                b.Width = eb.Width > 0 ? eb.Width : Math.Max(22, TextRenderer.MeasureText(b.Text, b.Font).Width + 8);
                b.Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right;
                b.TabStop = false;
                b.Click += delegate
                {
                    RepositoryItemButtonEdit item = owner.Properties as RepositoryItemButtonEdit;
                    if (item != null && !(item.ReadOnly && item.TextEditStyle == TextEditStyles.Standard)) item.RaiseButtonPressed(owner, button);
                };
                owner.Controls.Add(b);
                made.Add(b);
            }
        }

        /// <summary>Clicks the button as the user would.</summary>
        public void PerformClick(EditorButton button) { Properties.RaiseButtonPressed(this, button); }
    }

    public class MemoExEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoExEdit(); }
        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            m_TextBox.ForeColor = Color.Blue;
            m_TextBox.Font = new Font(m_TextBox.Font, FontStyle.Underline);
            m_TextBox.Cursor = Cursors.Hand;
            m_TextBox.Click += delegate { ShowLink(); };
        }

        protected override RepositoryItem CreateRepositoryItem() { RepositoryItemHyperLinkEdit p = new RepositoryItemHyperLinkEdit(); p.Buttons.Clear(); return p; }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        private void ShowLink()
        {
            Properties.RaiseClick(this);
        }
    }

    /// <summary>An editor over a ComboBox; the item's other buttons stand at its side.</summary>
    public class PopupBaseEdit : BaseEdit
    {
        protected readonly ComboBox m_Combo = new ComboBox();
        private readonly List<Button> m_ButtonControls = new List<Button>();

        public PopupBaseEdit()
        {
            Host(this, m_Combo);
            m_Combo.SelectedIndexChanged += delegate { if (m_Combo.SelectedIndex >= 0) UserChanged(ItemValue(m_Combo.SelectedIndex)); };
            m_Combo.TextChanged += delegate { if (m_Combo.DropDownStyle == ComboBoxStyle.DropDown && m_Combo.SelectedIndex < 0) UserChanged(m_Combo.Text); };
            m_Combo.DropDown += delegate { OnPopup(); };
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        protected virtual object ItemValue(int index) { return m_Combo.Items[index]; }
        protected virtual void OnPopup() { }

        protected override void ApplyProperties()
        {
            RepositoryItemButtonEdit p = base.Properties as RepositoryItemButtonEdit;
            if (m_Combo == null || p == null) return;
            m_Combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard && !(p is RepositoryItemLookUpEditBase) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            m_Combo.Enabled = !p.ReadOnly;
            FillItems();
            ButtonEdit.MakeButtons(this, p, m_ButtonControls, b => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown);
        }

        protected virtual void FillItems() { }

        protected override void ShowEditValue(object value)
        {
            if (m_Combo == null) return;
            int index = IsNull(value) ? -1 : m_Combo.Items.IndexOf(value);
            if (index < 0 && !IsNull(value))
                for (int i = 0; i < m_Combo.Items.Count; i++) if (Convert.ToString(m_Combo.Items[i]) == Convert.ToString(value)) index = i;
            m_Combo.SelectedIndex = index;
            if (index < 0 && m_Combo.DropDownStyle == ComboBoxStyle.DropDown) m_Combo.Text = IsNull(value) ? "" : Convert.ToString(value);
        }

        public void ShowPopup() { m_Combo.DroppedDown = true; }
        public void ClosePopup() { m_Combo.DroppedDown = false; }
    }

    /// <summary>Over a ComboBox: Items of the repository item; EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected override void FillItems()
        {
            RepositoryItemComboBox p = base.Properties as RepositoryItemComboBox;
            if (p == null) return;
            m_Combo.Items.Clear();
            foreach (object o in p.Items) m_Combo.Items.Add(o);
            m_Combo.MaxDropDownItems = Math.Max(1, p.DropDownRows);
        }

        public int SelectedIndex { get { return m_Combo.SelectedIndex; } set { m_Combo.SelectedIndex = value; } }
        public object SelectedItem { get { return m_Combo.SelectedItem; } set { EditValue = value; } }
    }

    /// <summary>Over a ComboBox listing the DisplayMember of the DataSource rows; EditValue is the ValueMember.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private List<KeyValuePair<object, string>> m_Items = new List<KeyValuePair<object, string>>();

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        protected override object ItemValue(int index) { return m_Items[index].Key; }

        protected override void FillItems()
        {
            RepositoryItemLookUpEditBase p = base.Properties as RepositoryItemLookUpEditBase;
            if (p == null) return;
            m_Items = p.GetItems();
            m_Combo.BeginUpdate();
            m_Combo.Items.Clear();
            foreach (KeyValuePair<object, string> i in m_Items) m_Combo.Items.Add(i.Value);
            m_Combo.EndUpdate();
            RepositoryItemLookUpEdit lp = p as RepositoryItemLookUpEdit;
            if (lp != null) m_Combo.MaxDropDownItems = Math.Max(1, lp.DropDownRows);
            if (p.PopupWidth > 0) m_Combo.DropDownWidth = p.PopupWidth;
        }

        protected override void OnPopup()
        {
            object value = EditValue;
            FillItems();
            ShowEditValueNow(value);
        }

        private void ShowEditValueNow(object value)
        {
            int index = -1;
            for (int i = 0; i < m_Items.Count && index < 0; i++) if (RepositoryItemLookUpEditBase.ValuesEqual(m_Items[i].Key, value)) index = i;
            if (m_Combo.SelectedIndex != index) m_Combo.SelectedIndex = index;
        }

        protected override void ShowEditValue(object value)
        {
            if (m_Combo == null) return;
            if (!IsNull(value) && !m_Items.Exists(i => RepositoryItemLookUpEditBase.ValuesEqual(i.Key, value))) FillItems();
            ShowEditValueNow(value);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    }

    /// <summary>Over a DateTimePicker, its calendar in the menu font (Mono draws no day numbers at the default font); a null value shows blank (typing starts from today, midnight); other buttons (e.g. Delete) raise ButtonClick.</summary>
    public class DateEdit : BaseEdit
    {
        protected readonly DateTimePicker m_Picker = new DateTimePicker();
        private readonly List<Button> m_ButtonControls = new List<Button>();

        public DateEdit()
        {
            m_Picker.Format = DateTimePickerFormat.Custom;
            m_Picker.CalendarFont = SystemFonts.MenuFont;
            Host(this, m_Picker);
            m_Picker.ValueChanged += delegate { UserChanged(PickerValue()); };
            ApplyProperties();
        }

        protected virtual object PickerValue() { return m_Picker.Value; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return IsNull(EditValue) ? DateTime.MinValue : Convert.ToDateTime(EditValue); }
            set { EditValue = value; }
        }

        protected virtual string PickerFormat { get { return Properties.DateFormat; } }

        protected override void ApplyProperties()
        {
            RepositoryItemButtonEdit p = base.Properties as RepositoryItemButtonEdit;
            if (m_Picker == null || p == null) return;
            m_Picker.Enabled = !p.ReadOnly;
            ButtonEdit.MakeButtons(this, p, m_ButtonControls, b => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown || b.Kind == ButtonPredefines.SpinUp || m_Picker.ShowUpDown && b.Index == 0);
        }

        protected override void ShowEditValue(object value)
        {
            if (m_Picker == null) return;
            if (IsNull(value)) { m_Picker.CustomFormat = " "; m_Picker.Value = DateTime.Today; return; }
            m_Picker.CustomFormat = PickerFormat;
            DateTime d = value is TimeSpan ? DateTime.Today + (TimeSpan)value : Convert.ToDateTime(value);
            if (d < m_Picker.MinDate) d = m_Picker.MinDate;
            if (d > m_Picker.MaxDate) d = m_Picker.MaxDate;
            m_Picker.Value = d;
        }
    }

    public class TimeEdit : DateEdit
    {
        public TimeEdit() { m_Picker.ShowUpDown = true; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        public DateTime Time { get { return DateTime; } set { DateTime = value; } }
        protected override string PickerFormat
        {
            get { string f = Properties.Mask.EditMask; return string.IsNullOrEmpty(f) ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern : f; }
        }
    }

    /// <summary>Over a NumericUpDown; EditValue is a decimal, taken from the text as it is typed.</summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown m_Spin = new NumericUpDown();

        public SpinEdit()
        {
            m_Spin.Minimum = decimal.MinValue; m_Spin.Maximum = decimal.MaxValue; m_Spin.DecimalPlaces = 2;
            Host(this, m_Spin);
            m_Spin.ValueChanged += delegate { UserChanged(m_Spin.Value); };
            m_Spin.TextChanged += delegate { decimal d; if (decimal.TryParse(m_Spin.Text, out d)) UserChanged(d); };
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        public decimal Value { get { return IsNull(EditValue) ? 0m : Convert.ToDecimal(EditValue); } set { EditValue = value; } }

        protected override void ApplyProperties()
        {
            RepositoryItemSpinEdit p = base.Properties as RepositoryItemSpinEdit;
            if (m_Spin == null || p == null) return;
            m_Spin.ReadOnly = p.ReadOnly;
            m_Spin.Increment = p.Increment;
            m_Spin.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            if (p.MinValue != 0 || p.MaxValue != 0) { m_Spin.Minimum = p.MinValue; m_Spin.Maximum = p.MaxValue; }
        }

        protected override void ShowEditValue(object value)
        {
            if (m_Spin == null) return;
            decimal d = 0m;
            // text that is no number (typed by the user) stays as typed, for validation to refuse
            if (!IsNull(value) && !decimal.TryParse(Convert.ToString(value), out d)) { m_Spin.Text = Convert.ToString(value); return; }
            decimal typed;
            if (!IsNull(value) && decimal.TryParse(m_Spin.Text, out typed) && typed == d) return;
            m_Spin.Value = Math.Max(m_Spin.Minimum, Math.Min(m_Spin.Maximum, d));
        }
    }

    /// <summary>Over a CheckBox; EditValue is ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox m_Check = new CheckBox();

        public CheckEdit()
        {
            Host(this, m_Check);
            m_Check.CheckedChanged += delegate
            {
                if (!UserCheck()) return;
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            };
            ApplyProperties();
        }

        private bool UserCheck()
        {
            object before = EditValue;
            UserChanged(m_Check.Checked ? Properties.ValueChecked : Properties.ValueUnchecked);
            return !Equals(before, EditValue);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked { get { return m_Check.Checked; } set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; } }
        public event EventHandler CheckedChanged;

        protected override void ApplyProperties()
        {
            RepositoryItemCheckEdit p = base.Properties as RepositoryItemCheckEdit;
            if (m_Check == null || p == null) return;
            m_Check.Text = p.Caption;
            m_Check.AutoCheck = !p.ReadOnly;
        }

        protected override void ShowEditValue(object value)
        {
            if (m_Check == null) return;
            bool before = m_Check.Checked;
            m_Check.Checked = RepositoryItemLookUpEditBase.ValuesEqual(value, Properties.ValueChecked);
            if (before != m_Check.Checked && CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>Over a PictureBox; EditValue is an Image or its bytes.</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox m_Picture = new PictureBox();

        public PictureEdit()
        {
            Host(this, m_Picture);
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image { get { return m_Picture.Image; } set { EditValue = value; } }

        protected override void ApplyProperties()
        {
            RepositoryItemPictureEdit p = base.Properties as RepositoryItemPictureEdit;
            if (m_Picture == null || p == null) return;
            switch (p.SizeMode)
            {
                case PictureSizeMode.Stretch: m_Picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Clip: m_Picture.SizeMode = PictureBoxSizeMode.Normal; break;
                default: m_Picture.SizeMode = PictureBoxSizeMode.Zoom; break;
            }
        }

        protected override void ShowEditValue(object value)
        {
            if (m_Picture == null) return;
            byte[] bytes = value as byte[];
            m_Picture.Image = bytes != null && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
        }
    }

    /// <summary>Over a ProgressBar; EditValue (Position) is the progress.</summary>
    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar m_Bar = new ProgressBar();

        public ProgressBarControl() { Host(this, m_Bar); ApplyProperties(); }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public int Position { get { return IsNull(EditValue) ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }

        protected override void ApplyProperties()
        {
            RepositoryItemProgressBar p = base.Properties as RepositoryItemProgressBar;
            if (m_Bar == null || p == null) return;
            m_Bar.Minimum = p.Minimum; m_Bar.Maximum = p.Maximum;
        }

        protected override void ShowEditValue(object value)
        {
            if (m_Bar == null) return;
            int v = IsNull(value) ? 0 : Convert.ToInt32(value);
            m_Bar.Value = Math.Max(m_Bar.Minimum, Math.Min(m_Bar.Maximum, v));
        }
    }

    /// <summary>Radio buttons for the item's Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel m_Panel = new FlowLayoutPanel();

        public RadioGroup() { m_Panel.FlowDirection = FlowDirection.TopDown; Host(this, m_Panel); }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void ApplyProperties()
        {
            RepositoryItemRadioGroup p = base.Properties as RepositoryItemRadioGroup;
            if (m_Panel == null || p == null) return;
            m_Panel.Controls.Clear();
            foreach (RadioGroupItem item in p.Items)
            {
                RadioGroupItem it = item;
                RadioButton rb = new RadioButton { Text = item.Description, AutoSize = true, Enabled = !p.ReadOnly, Tag = item };
                rb.CheckedChanged += delegate
                {
                    if (!rb.Checked) return;
                    UserChanged(it.Value);
                };
                m_Panel.Controls.Add(rb);
            }
            ShowEditValue(EditValue);
        }

        public override void Refresh() { ApplyProperties(); base.Refresh(); }

        protected override void ShowEditValue(object value)
        {
            if (m_Panel == null) return;
            foreach (RadioButton rb in m_Panel.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, value);
        }
    }
}
