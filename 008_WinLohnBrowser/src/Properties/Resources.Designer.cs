namespace WinLohnBrowser.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WinLohnBrowser.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Bitmap _1394797814_Professor
        {
            get
            {
                object obj = ResourceManager.GetObject("1394797814_Professor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Error
        {
            get
            {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap info
        {
            get
            {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ok
        {
            get
            {
                object obj = ResourceManager.GetObject("ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap warn
        {
            get
            {
                object obj = ResourceManager.GetObject("warn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
