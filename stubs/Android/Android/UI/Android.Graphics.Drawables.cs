// Stand-in of Mono.Android's Android.Graphics.Drawables: a drawable is a resource of the app (by id), a bitmap or a colour.
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    /// <summary>
    /// A drawable of the app's resources (the app's drawables are ids only); the device shows its name.
    /// </summary>
    internal class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public static Drawable Of(int id)
        {
            return id == 0 ? null : new ResourceDrawable(id);
        }

        public override string ToString()
        {
            return DeviceStandIn.Layouts.ResourceName(id: Id) ?? Id.ToString();
        }
    }
}
