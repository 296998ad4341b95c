// Resources of the module configuration program (dt_module_config): the picture shown while a page is saved.
namespace dt_module_config.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("dt_module_config.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap animation_test_com
        {
            get { return ((System.Drawing.Bitmap)(resourceMan.GetObject("animation_test_com"))); }
        }
    }
}
