using System.Resources;

namespace TalreRio.Utilities.Properties
{
    /// <summary>
    /// Accessor of the part's resources (Resources.resx).
    /// </summary>
    public class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("TalreRio.Utilities.Properties.Resources", typeof(Resources).Assembly);

        public static string ApplicationData_ProductG40 => ResourceManager.GetString("ApplicationData_ProductG40");

        public static string ApplicationData_SubProductG40 => ResourceManager.GetString("ApplicationData_SubProductG40");
    }
}
