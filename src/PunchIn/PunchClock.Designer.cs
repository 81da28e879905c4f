namespace PunchIn {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up the program's images.
    ///   Stand-in for the program's image resources: every image is a blank, transparent
    ///   placeholder of the image's size, made in code.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PunchClock {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PunchClock() {
        }
        
        private static global::System.Drawing.Bitmap Placeholder(int size) {
            return new global::System.Drawing.Bitmap(size, size, global::System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }
        
        internal static global::System.Drawing.Bitmap about {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap airplane {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap angel {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap bullet_ball_glass_green {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap bullet_ball_glass_red {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap bullet_square_red {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap bullet_triangle_green {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap businessman_add {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap businessman_delete {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap check1 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap check2 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap clock {
            get {
                return Placeholder(48);
            }
        }
        
        internal static global::System.Drawing.Bitmap disk_blue {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap disk_blue1 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap door1 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap error {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap find {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap find2 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap fingerprint_transparent1 {
            get {
                return Placeholder(128);
            }
        }
        
        internal static global::System.Drawing.Bitmap first_aid {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_green {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_red {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap funnel {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap gear_run {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap help2 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap navigate_cross {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap PunchClock128 {
            get {
                return Placeholder(128);
            }
        }
        
        internal static global::System.Drawing.Bitmap PunchClock24 {
            get {
                return Placeholder(24);
            }
        }
        
        internal static global::System.Drawing.Bitmap row_add {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap row_delete {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap table_sql_check {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap user1_add1 {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap user1_delete {
            get {
                return Placeholder(16);
            }
        }
        
        internal static global::System.Drawing.Bitmap window_view1 {
            get {
                return Placeholder(16);
            }
        }
    }
}
