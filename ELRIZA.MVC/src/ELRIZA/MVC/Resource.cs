namespace ELRIZA.MVC
{
    /// <summary>
    /// The library's resource ids; the app's Resource.UpdateIdValues assigns them.
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
