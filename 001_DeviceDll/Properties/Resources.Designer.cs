namespace DeviceDll.Properties
{
    /// <summary>
    /// The images of the device editor: the button icons and one picture per group ("_100" ..
    /// "_500") and per subgroup ID ("_" + ID; every BGA subgroup shares "_301").
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("DeviceDll.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Add
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add"); }
        }

        internal static global::System.Drawing.Bitmap edit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("edit"); }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete"); }
        }
    }
}
