namespace Client.Main.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the settings icon of frmCommand, the menu background and button images of frmDevAlarmCtrl).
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
                    resourceMan = new global::System.Resources.ResourceManager("Client.Main.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap config => (global::System.Drawing.Bitmap)ResourceManager.GetObject("config", resourceCulture);
        internal static global::System.Drawing.Bitmap menu => (global::System.Drawing.Bitmap)ResourceManager.GetObject("menu", resourceCulture);
        internal static global::System.Drawing.Bitmap alarm => (global::System.Drawing.Bitmap)ResourceManager.GetObject("alarm", resourceCulture);
    }
}
