// Stands in for Microsoft's ASP.NET Web Optimization package (System.Web.Optimization):
// minifies the response's JavaScript by handing on to NUglify.
using NUglify;

namespace System.Web.Optimization
{
    public class JsMinify : IBundleTransform
    {
        public void Process(BundleContext context, BundleResponse response)
        {
            response.Content = Uglify.Js(response.Content ?? string.Empty).Code;
            response.ContentType = "text/javascript";
        }
    }
}
