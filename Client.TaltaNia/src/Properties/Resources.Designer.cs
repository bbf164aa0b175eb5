namespace Client.TaltaNia.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the toolbar images of UC_UploadFileList).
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
                    resourceMan = new global::System.Resources.ResourceManager("Client.TaltaNia.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap auto_on => (global::System.Drawing.Bitmap)ResourceManager.GetObject("auto_on", resourceCulture);
        internal static global::System.Drawing.Bitmap check => (global::System.Drawing.Bitmap)ResourceManager.GetObject("check", resourceCulture);
        internal static global::System.Drawing.Bitmap delete_nor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete_nor", resourceCulture);
        internal static global::System.Drawing.Bitmap search => (global::System.Drawing.Bitmap)ResourceManager.GetObject("search", resourceCulture);
        internal static global::System.Drawing.Bitmap clear => (global::System.Drawing.Bitmap)ResourceManager.GetObject("clear", resourceCulture);
    }
}
