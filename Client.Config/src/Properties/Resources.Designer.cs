namespace Client.Config.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (menu tab backgrounds of frmDeviceConfigMain, siren buttons of UC_AlarmDevCtrl).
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
                    resourceMan = new global::System.Resources.ResourceManager("Client.Config.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap btn_tab => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_tab", resourceCulture);
        internal static global::System.Drawing.Bitmap btn_tab_over => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_tab_over", resourceCulture);
        internal static global::System.Drawing.Bitmap froce => (global::System.Drawing.Bitmap)ResourceManager.GetObject("froce", resourceCulture);
    }
}
