namespace Client.CommUI.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the images of the hover bar, the device tree and the loop template editor).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Client.CommUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap GpsLocation => (global::System.Drawing.Bitmap)ResourceManager.GetObject("GpsLocation", resourceCulture);
        internal static global::System.Drawing.Bitmap Talkback => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Talkback", resourceCulture);
        internal static global::System.Drawing.Bitmap Window10Active1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window10Active1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window10Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window10Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window10Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window10Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window13Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window13Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window13Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window13Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window13Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window13Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window16Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window16Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window16Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window16Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window16Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window16Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window1Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window1Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window1Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window1Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window1Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window1Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window4Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window4Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window4Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window4Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window4Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window4Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window6Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window6Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window6Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window6Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window6Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window6Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window7Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window7Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window7Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window7Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window7Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window7Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window8Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window8Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window8Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window8Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window8Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window8Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap Window9Active => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window9Active", resourceCulture);
        internal static global::System.Drawing.Bitmap Window9Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window9Default", resourceCulture);
        internal static global::System.Drawing.Bitmap Window9Default1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Window9Default1", resourceCulture);
        internal static global::System.Drawing.Bitmap addCamera => (global::System.Drawing.Bitmap)ResourceManager.GetObject("addCamera", resourceCulture);
        internal static global::System.Drawing.Bitmap addloop => (global::System.Drawing.Bitmap)ResourceManager.GetObject("addloop", resourceCulture);
        internal static global::System.Drawing.Bitmap audioMonitor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("audioMonitor", resourceCulture);
        internal static global::System.Drawing.Bitmap audio_meeting => (global::System.Drawing.Bitmap)ResourceManager.GetObject("audio_meeting", resourceCulture);
        internal static global::System.Drawing.Bitmap check => (global::System.Drawing.Bitmap)ResourceManager.GetObject("check", resourceCulture);
        internal static global::System.Drawing.Bitmap delCamera => (global::System.Drawing.Bitmap)ResourceManager.GetObject("delCamera", resourceCulture);
        internal static global::System.Drawing.Bitmap expand => (global::System.Drawing.Bitmap)ResourceManager.GetObject("expand", resourceCulture);
        internal static global::System.Drawing.Bitmap group_msg => (global::System.Drawing.Bitmap)ResourceManager.GetObject("group_msg", resourceCulture);
        internal static global::System.Drawing.Bitmap group_talking => (global::System.Drawing.Bitmap)ResourceManager.GetObject("group_talking", resourceCulture);
        internal static global::System.Drawing.Bitmap manage => (global::System.Drawing.Bitmap)ResourceManager.GetObject("manage", resourceCulture);
        internal static global::System.Drawing.Bitmap more => (global::System.Drawing.Bitmap)ResourceManager.GetObject("more", resourceCulture);
        internal static global::System.Drawing.Bitmap nextLoop => (global::System.Drawing.Bitmap)ResourceManager.GetObject("nextLoop", resourceCulture);
        internal static global::System.Drawing.Bitmap openVideo => (global::System.Drawing.Bitmap)ResourceManager.GetObject("openVideo", resourceCulture);
        internal static global::System.Drawing.Bitmap prevLoop => (global::System.Drawing.Bitmap)ResourceManager.GetObject("prevLoop", resourceCulture);
        internal static global::System.Drawing.Bitmap redraw_nor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("redraw_nor", resourceCulture);
        internal static global::System.Drawing.Bitmap uncheck => (global::System.Drawing.Bitmap)ResourceManager.GetObject("uncheck", resourceCulture);
        internal static global::System.Drawing.Bitmap unexpand => (global::System.Drawing.Bitmap)ResourceManager.GetObject("unexpand", resourceCulture);
        internal static global::System.Drawing.Bitmap videoChat => (global::System.Drawing.Bitmap)ResourceManager.GetObject("videoChat", resourceCulture);
        internal static global::System.Drawing.Bitmap video_meeting => (global::System.Drawing.Bitmap)ResourceManager.GetObject("video_meeting", resourceCulture);
        internal static global::System.Drawing.Bitmap win16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("win16", resourceCulture);
    }
}
