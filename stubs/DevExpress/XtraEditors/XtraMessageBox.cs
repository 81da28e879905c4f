// Stand-in for DevExpress.XtraEditors.XtraMessageBox: a skinned message box, shown as a modal
// XtraMessageBoxForm (text, icon, the buttons MessageBoxButtons asks for) that returns the user's
// answer. Tests answer it by finding the open XtraMessageBoxForm and setting its DialogResult.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            using (XtraMessageBoxForm form = new XtraMessageBoxForm(text, caption, buttons, icon, defaultButton))
            {
                Control c = owner as Control;
                if (c != null && c.IsHandleCreated && c.Visible) { form.StartPosition = FormStartPosition.CenterParent; return form.ShowDialog(owner); }
                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
        }
    }

    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Message = text ?? "";
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
            Icon ic = IconOf(icon);
            if (ic != null) table.Controls.Add(new PictureBox { Image = ic.ToBitmap(), Size = new Size(36, 36), SizeMode = PictureBoxSizeMode.CenterImage }, 0, 0);
            table.Controls.Add(new Label { Text = Message, AutoSize = true, MaximumSize = new Size(520, 0), Margin = new Padding(8, 8, 8, 16) }, 1, 0);
            FlowLayoutPanel flow = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            DialogResult[] results = ResultsOf(buttons);
            Button[] made = new Button[results.Length];
            for (int i = results.Length - 1; i >= 0; i--)
            {
                // Captions here are the DialogResult names, such as Yes, No or Abort, fixed in
                // English, whereas DevExpress takes its message box button captions from its
                // localizer.
                made[i] = new Button { Text = results[i] == DialogResult.OK ? "OK" : results[i].ToString(), DialogResult = results[i], Width = 80 };
                flow.Controls.Add(made[i]);
            }
            table.Controls.Add(flow, 0, 1);
            table.SetColumnSpan(flow, 2);
            Controls.Add(table);
            int d = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0;
            AcceptButton = made[Math.Min(d, made.Length - 1)];
            foreach (Button b in made)
                if (b.DialogResult == DialogResult.Cancel || b.DialogResult == DialogResult.No && results.Length == 2) CancelButton = b;
            Buttons = results;
        }

        /// <summary>The text shown.</summary>
        public string Message { get; private set; }
        /// <summary>The answers offered, in button order.</summary>
        public DialogResult[] Buttons { get; private set; }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
