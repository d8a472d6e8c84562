// Stand-in of Mono.Android's Android.Content.Res: the app's resources by id (strings and dimensions from
// Resources/values, drawables as ids, names from the app's Resource class), its assets and the configuration.
using System.IO;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Resources(Context context)
        {
            Context = context;
        }

        internal Context Context { get; private set; }

        public string GetString(int id)
        {
            return DeviceStandIn.Strings.Get(id);
        }

        public string GetText(int id)
        {
            return DeviceStandIn.Strings.Get(id);
        }

        /// <summary>
        /// A dimension from Resources/values (dp and sp scaled by the screen density), in pixels.
        /// </summary>
        public float GetDimension(int id)
        {
            return DeviceStandIn.Strings.Dimension(id);
        }

        public Drawable GetDrawable(int id)
        {
            if (DeviceStandIn.Layouts.ResourceName(id) == null)
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return new ResourceDrawable(id);
        }

        /// <summary>
        /// "package:type/name", e.g. "ELRIZA:drawable/doit".
        /// </summary>
        public string GetResourceName(int resid)
        {
            var name = DeviceStandIn.Layouts.ResourceName(resid);
            if (name == null)
            {
                throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));
            }
            return name;
        }

        public AssetManager Assets
        {
            get { return new AssetManager(); }
        }

        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get { return new Android.Util.DisplayMetrics(); }
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string name)
                : base(name)
            {
            }
        }
    }

    /// <summary>
    /// The app's assets: files under Assets/ beside the app's assembly.
    /// </summary>
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName)
        {
            var path = Path.Combine(DeviceStandIn.Layouts.AppFolder, "Assets", fileName);
            if (!File.Exists(path))
            {
                throw new Java.IO.FileNotFoundException(fileName);
            }
            return File.OpenRead(path);
        }
    }

    /// <summary>
    /// The device's configuration (what an activity is told when it changes).
    /// </summary>
    public class Configuration : Java.Lang.Object
    {
    }
}
