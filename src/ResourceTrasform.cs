/*
 * Supplies a script bundle whose content comes from JavaScript embedded as resources in this
 * assembly. GetBundleScriptsResources creates the bundle at ~/Scripts/Rensatix-Framework with
 * StringResourceTransform followed by JsMinify. Bundle transforms run in list order, so the
 * resources are concatenated first and then minified.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Optimization;

namespace Rensatix.Framework
{
    public class ResourceTrasform
    {
        public Bundle GetBundleScriptsResources()
        {
            var path = "~/Scripts/Rensatix-Framework";
            var bundle = new Bundle(path, new StringResourceTransform(".js", "text/javascript"));
            bundle.Transforms.Add(new JsMinify());
            return bundle;
        }
    }

    class StringResourceTransform : IBundleTransform
    {
        private string _contentType;
        private string _format;

        public StringResourceTransform(string format = ".js", string contentType = "text/javascript")
        {
            _format = format;
            _contentType = contentType;
        }

        public void Process(BundleContext context, BundleResponse response)
        {
            string strContent = string.Empty;
            // GetExecutingAssembly is the assembly holding this class, so only resources embedded
            // in this library are read.
            Assembly executingAssembly = Assembly.GetExecutingAssembly();

            if (!string.IsNullOrWhiteSpace(_format) && !string.IsNullOrWhiteSpace(_contentType))
            {
                // Keeps names that end with the format. "app.js" passes because LastIndexOf gives
                // 3 and 3 + 3 equals its length of 6, while "app.json" fails because 3 + 3 is not
                // 8.
                foreach (string name in executingAssembly.GetManifestResourceNames().Where(n => n.LastIndexOf(_format) + _format.Length == n.Length))
                {
                    using (StreamReader reader = new StreamReader(executingAssembly.GetManifestResourceStream(name)))
                    {
                        // A newline and, for .js, a semicolon follow each resource, so a file that
                        // lacks a final semicolon cannot merge with the next file's first
                        // statement. A blank format or content type leaves the content empty.
                        strContent += reader.ReadToEnd() + Environment.NewLine + (_format == ".js" ? ";" : string.Empty);
                    }
                }
            }

            response.ContentType = _contentType;
            response.Content = strContent;
        }
    }
}
