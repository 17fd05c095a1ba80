// Stands in for Microsoft's ASP.NET Web Optimization package (System.Web.Optimization),
// which no registry here serves: only the members that Rensatix.Framework and its site use.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public interface IBundleTransform
    {
        void Process(BundleContext context, BundleResponse response);
    }

    public class BundleContext
    {
    }

    public class BundleResponse
    {
        public string Content { get; set; }
        public string ContentType { get; set; }
    }

    public class Bundle
    {
        public Bundle(string virtualPath, params IBundleTransform[] transforms)
        {
            Transforms = new List<IBundleTransform>(transforms);
        }

        public IList<IBundleTransform> Transforms { get; private set; }

        // Runs the bundle's transforms in order over one response.
        public BundleResponse GenerateBundleResponse(BundleContext context)
        {
            var response = new BundleResponse();
            foreach (IBundleTransform transform in Transforms)
            {
                transform.Process(context, response);
            }
            return response;
        }
    }
}
