// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.UserSkins and the skin painters
// of DevExpress.Utils.Drawing: skins are names only. SetSkinStyle remembers the name; SkinManager
// lists the known skin names (BonusSkins.Register adds the bonus ones); a painter fills the bounds
// it is given with a plain colour of the skin, so a skin preview image is a flat swatch.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel s_Default = new UserLookAndFeel { UseDefaultLookAndFeel = false, m_SkinName = "DevExpress Style" };
        private string m_SkinName = "DevExpress Style";

        public static UserLookAndFeel Default { get { return s_Default; } }

        public bool UseDefaultLookAndFeel { get; set; } = true;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public string SkinName
        {
            get { return m_SkinName; }
            set { m_SkinName = value; }
        }

        /// <summary>The skin in effect: the default look and feel's when this one follows it.</summary>
        public string ActiveSkinName { get { return UseDefaultLookAndFeel && this != s_Default ? s_Default.ActiveSkinName : m_SkinName; } }

        public void SetSkinStyle(string skinName)
        {
            if (this != s_Default) UseDefaultLookAndFeel = false;
            Style = LookAndFeelStyle.Skin;
            SkinName = skinName;
        }


        public DevExpress.Utils.Drawing.SkinPainters Painter { get { return new DevExpress.Utils.Drawing.SkinPainters(ActiveSkinName); } }
    }

    /// <summary>The application's look and feel: its LookAndFeel is UserLookAndFeel.Default.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName) { SkinName = skinName; }
        public string SkinName { get; private set; }
    }

    public class SkinContainerCollection : List<SkinContainer>
    {
        public SkinContainer this[string name] { get { return Find(s => s.SkinName == name); } }
    }

    public class SkinManager
    {
        private static readonly SkinManager s_Default = new SkinManager();
        private readonly SkinContainerCollection m_Skins = new SkinContainerCollection();

        private SkinManager()
        {
            foreach (string n in new[] { "DevExpress Style", "VS2010", "Office Blue", "Office Black", "Blue", "Caramel", "iMaginary", "Money Twins", "Lilian", "The Asphalt World", "Black" })
                m_Skins.Add(new SkinContainer(n));
        }

        public static SkinManager Default { get { return s_Default; } }
        public SkinContainerCollection Skins { get { return m_Skins; } }

        internal void Register(string skinName) { if (m_Skins[skinName] == null) m_Skins.Add(new SkinContainer(skinName)); }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
            // DevExpress's own BonusSkins.Register adds many bonus skins, but this stub adds only
            // these two names, and SkinManager.Register skips any name that is already listed.
            foreach (string n in new[] { "Xmas 2008 Blue", "Valentine" }) DevExpress.Skins.SkinManager.Default.Register(n);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
        public void Dispose() { Graphics.Dispose(); }
    }

    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }
        public Rectangle Bounds { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { }
        public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
    }

    public class ObjectPainter
    {
        private readonly Color m_Color;
        internal ObjectPainter(Color color) { m_Color = color; }

        public void DrawObject(ObjectInfoArgs e)
        {
            if (e.Graphics == null) return;
            using (SolidBrush b = new SolidBrush(m_Color)) e.Graphics.FillRectangle(b, e.Bounds);
        }
    }

    /// <summary>The painters of one skin: flat fills in a colour taken from the skin name.</summary>
    public class SkinPainters
    {
        internal SkinPainters(string skinName)
        {
            int h = (skinName ?? "").GetHashCode();
            // Unlike DevExpress's skin painters, which draw the skin's images, these painters only
            // fill with a colour. Each channel of that colour is 120 plus seven bits of the name's
            // hash, so it falls between 120 and 247. String hash codes can differ from one runtime
            // to another, so the same skin name may get a different colour.
            Color c = Color.FromArgb(120 + (h & 0x7F), 120 + ((h >> 8) & 0x7F), 120 + ((h >> 16) & 0x7F));
            GroupPanel = new ObjectPainter(System.Windows.Forms.ControlPaint.Light(c));
            Border = new ObjectPainter(System.Windows.Forms.ControlPaint.Dark(c));
            Button = new ObjectPainter(c);
        }

        public ObjectPainter GroupPanel { get; private set; }
        public ObjectPainter Border { get; private set; }
        public ObjectPainter Button { get; private set; }
    }
}
