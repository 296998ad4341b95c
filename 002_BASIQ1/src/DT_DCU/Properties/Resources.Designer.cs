namespace DT_DCU.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DT_DCU.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static System.Drawing.Bitmap Background_label_error
        {
            get
            {
                object obj = ResourceManager.GetObject("Background_label_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Button_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Button_hover_neu
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_hover_neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Button_inactiv
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_inactiv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Button_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DT_Button_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("DT_Button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DT_Button_inactiv
        {
            get
            {
                object obj = ResourceManager.GetObject("DT_Button_inactiv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DT_Button_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("DT_Button_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DT_Switch_off
        {
            get
            {
                object obj = ResourceManager.GetObject("DT_Switch_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DT_Switch_on
        {
            get
            {
                object obj = ResourceManager.GetObject("DT_Switch_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap switch_off
        {
            get
            {
                object obj = ResourceManager.GetObject("switch_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap switch_on
        {
            get
            {
                object obj = ResourceManager.GetObject("switch_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TopNavigation_bg_1
        {
            get
            {
                object obj = ResourceManager.GetObject("TopNavigation_bg_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TopNavigation_bg_2
        {
            get
            {
                object obj = ResourceManager.GetObject("TopNavigation_bg_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TopNavigation_bg_3
        {
            get
            {
                object obj = ResourceManager.GetObject("TopNavigation_bg_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TopNavigation_bg_4
        {
            get
            {
                object obj = ResourceManager.GetObject("TopNavigation_bg_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TopNavigation_bg_5
        {
            get
            {
                object obj = ResourceManager.GetObject("TopNavigation_bg_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TopNavigation_bg_basic
        {
            get
            {
                object obj = ResourceManager.GetObject("TopNavigation_bg_basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
