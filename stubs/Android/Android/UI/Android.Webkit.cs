// Stand-in of Mono.Android's Android.Webkit: a web view keeps the page it was given (the device shows its text).
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        public WebView(Context context)
            : base(context)
        {
            Settings = new WebSettings();
            Focusable = true;
        }

        public WebView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Settings = new WebSettings();
            Focusable = true;
        }

        public WebSettings Settings { get; private set; }

        /// <summary>
        /// The page shown (HTML, as given to LoadData).
        /// </summary>
        public string Data { get; private set; }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Data = data;
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebChromeClient : Java.Lang.Object
    {
    }

    /// <summary>
    /// The MIME types of common file extensions.
    /// </summary>
    public class MimeTypeMap : Java.Lang.Object
    {
        static readonly System.Collections.Generic.Dictionary<string, string> types = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "pdf", "application/pdf" },
            { "txt", "text/plain" },
            { "csv", "text/csv" },
            { "htm", "text/html" },
            { "html", "text/html" },
            { "xml", "text/xml" },
            { "jpg", "image/jpeg" },
            { "jpeg", "image/jpeg" },
            { "png", "image/png" },
            { "gif", "image/gif" },
            { "bmp", "image/bmp" },
            { "mp3", "audio/mpeg" },
            { "mp4", "video/mp4" },
            { "zip", "application/zip" },
            { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" },
            { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "ppt", "application/vnd.ms-powerpoint" },
            { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" }
        };

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        /// <summary>
        /// The type of an extension (without the dot), or null for one it does not know.
        /// </summary>
        public string GetMimeTypeFromExtension(string extension)
        {
            string type;
            return extension != null && types.TryGetValue(extension, out type) ? type : null;
        }
    }
}
