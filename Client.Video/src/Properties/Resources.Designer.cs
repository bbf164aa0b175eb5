namespace Client.Video.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the images of the PTZ panels and the audio meeting tiles).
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
                    resourceMan = new global::System.Resources.ResourceManager("Client.Video.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap Module_Video_Aperture_ZoomIn_MouseHover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_Aperture_ZoomIn_MouseHover", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_Aperture_ZoomIn_MouseLeave => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_Aperture_ZoomIn_MouseLeave", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_Aperture_ZoomOut_MouseHover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_Aperture_ZoomOut_MouseHover", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_Aperture_ZoomOut_MouseLeave => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_Aperture_ZoomOut_MouseLeave", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_FocalLength_ZoomIn_MouseHover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_FocalLength_ZoomIn_MouseHover", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_FocalLength_ZoomIn_MouseLeave => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_FocalLength_ZoomIn_MouseLeave", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_FocalLength_ZoomOut_MouseHover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_FocalLength_ZoomOut_MouseHover", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_FocalLength_ZoomOut_MouseLeave => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_FocalLength_ZoomOut_MouseLeave", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_PTZ_ZoomIn_MouseHover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_PTZ_ZoomIn_MouseHover", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_PTZ_ZoomIn_MouseLeave => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_PTZ_ZoomIn_MouseLeave", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_PTZ_ZoomOut_MouseHover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_PTZ_ZoomOut_MouseHover", resourceCulture);
        internal static global::System.Drawing.Bitmap Module_Video_PTZ_ZoomOut_MouseLeave => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Module_Video_PTZ_ZoomOut_MouseLeave", resourceCulture);
        internal static global::System.Drawing.Bitmap RightFlip => (global::System.Drawing.Bitmap)ResourceManager.GetObject("RightFlip", resourceCulture);
        internal static global::System.Drawing.Bitmap RightFlipover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("RightFlipover", resourceCulture);
        internal static global::System.Drawing.Bitmap auto_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("auto_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap auto_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("auto_on", resourceCulture);
        internal static global::System.Drawing.Bitmap diaoyong_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("diaoyong_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap down_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("down_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap down_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("down_on", resourceCulture);
        internal static global::System.Drawing.Bitmap leftFlip => (global::System.Drawing.Bitmap)ResourceManager.GetObject("leftFlip", resourceCulture);
        internal static global::System.Drawing.Bitmap leftFlipover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("leftFlipover", resourceCulture);
        internal static global::System.Drawing.Bitmap left_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("left_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap left_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("left_on", resourceCulture);
        internal static global::System.Drawing.Bitmap leftdown_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("leftdown_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap leftdown_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("leftdown_on", resourceCulture);
        internal static global::System.Drawing.Bitmap leftup_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("leftup_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap leftup_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("leftup_on", resourceCulture);
        internal static global::System.Drawing.Bitmap presetGO => (global::System.Drawing.Bitmap)ResourceManager.GetObject("presetGO", resourceCulture);
        internal static global::System.Drawing.Bitmap presetGO_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("presetGO_on", resourceCulture);
        internal static global::System.Drawing.Bitmap ptz => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ptz", resourceCulture);
        internal static global::System.Drawing.Bitmap ptz_param_bg => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ptz_param_bg", resourceCulture);
        internal static global::System.Drawing.Bitmap right_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("right_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap right_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("right_on", resourceCulture);
        internal static global::System.Drawing.Bitmap rightdown_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("rightdown_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap rightdown_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("rightdown_on", resourceCulture);
        internal static global::System.Drawing.Bitmap rightup_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("rightup_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap rightup_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("rightup_on", resourceCulture);
        internal static global::System.Drawing.Bitmap set_normal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("set_normal", resourceCulture);
        internal static global::System.Drawing.Bitmap set_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("set_on", resourceCulture);
        internal static global::System.Drawing.Bitmap talkOffline => (global::System.Drawing.Bitmap)ResourceManager.GetObject("talkOffline", resourceCulture);
        internal static global::System.Drawing.Bitmap talkOline => (global::System.Drawing.Bitmap)ResourceManager.GetObject("talkOline", resourceCulture);
        internal static global::System.Drawing.Bitmap talking => (global::System.Drawing.Bitmap)ResourceManager.GetObject("talking", resourceCulture);
        internal static global::System.Drawing.Bitmap up_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("up_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap up_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("up_on", resourceCulture);
        internal static global::System.Drawing.Bitmap yushua_no => (global::System.Drawing.Bitmap)ResourceManager.GetObject("yushua_no", resourceCulture);
        internal static global::System.Drawing.Bitmap yushua_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("yushua_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap yushua_press => (global::System.Drawing.Bitmap)ResourceManager.GetObject("yushua_press", resourceCulture);
        internal static global::System.Drawing.Bitmap yuzhi_no => (global::System.Drawing.Bitmap)ResourceManager.GetObject("yuzhi_no", resourceCulture);
        internal static global::System.Drawing.Bitmap yuzhi_nomal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("yuzhi_nomal", resourceCulture);
        internal static global::System.Drawing.Bitmap yuzhi_press => (global::System.Drawing.Bitmap)ResourceManager.GetObject("yuzhi_press", resourceCulture);
        internal static global::System.Drawing.Bitmap zoom_bg => (global::System.Drawing.Bitmap)ResourceManager.GetObject("zoom_bg", resourceCulture);
    }
}
