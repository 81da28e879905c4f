// Stand-in for DevExpress.XtraBars.Docking (DockManager, DockPanel over a docked Panel),
// DevExpress.XtraBars.Alerter (AlertControl.Show as a small topmost window at the bottom right that closes itself after
// AutoFormDelay) and BarAndDockingController (look-and-feel settings only).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component, ISupportInitialize
    {
        private readonly UserLookAndFeel m_LookAndFeel = new UserLookAndFeel();
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return m_LookAndFeel; } }
        public string PaintStyleName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockManager : Component, ISupportInitialize
    {
        private readonly List<DockPanel> m_HiddenPanels = new List<DockPanel>();
        private readonly List<string> m_TopZIndexControls = new List<string>();

        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }

        public ContainerControl Form { get; set; }
        public List<DockPanel> HiddenPanels { get { return m_HiddenPanels; } }
        public List<string> TopZIndexControls { get { return m_TopZIndexControls; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel docked at a side of the form with its Text as caption; Visibility Hidden hides it.</summary>
    public class DockPanel : Panel
    {
        private DockingStyle m_Dock = DockingStyle.Left;
        private DockVisibility m_Visibility = DockVisibility.Visible;

        public DockPanel() { base.Dock = DockStyle.Left; }

        public new DockingStyle Dock
        {
            get { return m_Dock; }
            set
            {
                m_Dock = value;
                // Float becomes DockStyle.None, so the panel stays inside the form at its last
                // location, unlike DevExpress, where a floating panel moves into a separate
                // floating window.
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : value == DockingStyle.Float ? DockStyle.None : DockStyle.Left;
            }
        }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockVisibility Visibility
        {
            get { return m_Visibility; }
            // Only Hidden hides the panel: AutoHide leaves it shown and docked, unlike DevExpress,
            // where an auto-hidden panel collapses to a tab on the form's edge until it is pointed
            // at.
            set { m_Visibility = value; Visible = value != DockVisibility.Hidden; }
        }
    }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>Shows small topmost alert windows near a corner of the screen.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container.Add(this); }

        public int AutoFormDelay { get; set; } = 7000;

        public void Show(Form owner, string caption, string text) { Show(owner, caption, text, null); }

        public void Show(Form owner, string caption, string text, Image image)
        {
            Form f = new Form
            {
                Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.Manual, Size = new Size(320, 140)
            };
            Label label = new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(6) };
            f.Controls.Add(label);
            if (image != null) f.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage });
            Rectangle area = Screen.FromControl((Control)owner ?? f).WorkingArea;
            f.Location = new Point(area.Right - f.Width - 8, area.Bottom - f.Height - 8);
            Timer timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += delegate { timer.Dispose(); f.Close(); };
            f.FormClosed += delegate { timer.Dispose(); };
            timer.Start();
            f.Show();
        }
    }
}
