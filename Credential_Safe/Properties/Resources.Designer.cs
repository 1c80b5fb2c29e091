namespace Credential_Safe.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Credential_Safe.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Add_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Add_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Edit_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Edit_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ViewFile_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ViewFile_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ViewFile_28x28
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ViewFile_28x28", resourceCulture); }
        }

        internal static System.Drawing.Bitmap trash_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trash_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Browser_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Browser_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CopyU_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CopyU_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CopyP_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CopyP_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CopyA_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CopyA_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CopyA_28x28
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CopyA_28x28", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ccnum_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ccnum_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cccsc_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cccsc_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ccexp_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ccexp_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap NewFile_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("NewFile_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Load_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Load_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Export2_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Export2_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Key_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Key_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Recent_48x48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Recent_48x48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Delete_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Apply_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Apply_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Help_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Help_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap About_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("About_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Settings_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Settings_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Clear
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Clear", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Safe_128x128
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Safe_128x128", resourceCulture); }
        }

        internal static System.Drawing.Bitmap credential_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("credential_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap creditcard_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("creditcard_32x32", resourceCulture); }
        }
    }
}
