/*
 * Provides a base class for Razor views and a static textbox helper that builds the same labelled
 * text-box markup as RensatixHelper.TextBox. Because the helper is a static member of the base
 * class, views that inherit from it can call it without a class prefix.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace Rensatix.Framework
{
    public abstract class CustomWebViewPage : WebViewPage
    {
        /// <summary>
        /// Only calls the base WebViewPage helper setup, so removing the override would change no
        /// behaviour.
        /// </summary>
        public override void InitHelpers()
        {
            base.InitHelpers();
        }

        public static MvcHtmlString textbox
            (string id, string etiqueta, bool Highlight, string size)
        {
            string strControl = "";
            if (!Highlight)
            {
                strControl = @"<div class=""form-group"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-size"">
                            <input type=""text"" id=""txt#"" name=""txt#"" data-role=""data#"" class=""form-control imput-xs"" style=""text-transform: uppercase;""/>
                        </div>
                    </div>";
            }
            else if (Highlight)
            {
                strControl = @"<div class=""form-group labelHighlight"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-size"">
                            <input type=""text"" id=""txt#"" name=""txt#"" class=""form-control imput-xs ControlHighlight""/>
                        </div>
                    </div>";
            }

            // The id goes in before the label, so a '#' inside the label text is kept; a size of
            // "4" then yields the column class col-sm-4.
            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("etiquetalbl", etiqueta);
            strControl = strControl.Replace("col-sm-size", "col-sm-" + size);

            return new MvcHtmlString(strControl);
        }
    }
}
