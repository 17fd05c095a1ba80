/*
 * Builds Bootstrap-styled form controls as MvcHtmlString by filling fixed HTML templates. Each
 * method picks a template and then calls string.Replace on marker words such as etiquetalbl or
 * col-sm-size, and on '#', which becomes the caller's id so element ids read txt, lbl or div plus
 * that id. Replacement order matters wherever one marker contains another or an inserted value
 * could contain a marker. Attachments alone calls another member, the private EncryptString, to
 * encrypt its query string before building an iframe.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Rensatix.Framework
{
    public static class RensatixHelper
    {
        /// <summary>
        /// Este control devuelve una caja de texto
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="etiqueta">Etiqueta que se querrá mostrar.</param>
        /// <param name="Highlight">Control destacado en color amarillo con label en rojo (Asteriscos * no se ponen en el label)</param>
        /// <param name="size">Tamaño del control (tamaño de 1 al 12)</param>
        /// <returns></returns>
        public static MvcHtmlString TextBox
            (string id, string etiqueta, bool Highlight, string size)
        {
            // Whichever branch runs overwrites this empty start, and the two conditions between
            // them cover both values of Highlight.
            string strControl = "";
            // The plain variant keeps a data-role attribute and an uppercase CSS style. The
            // highlighted variant drops both and adds labelHighlight to the group and
            // ControlHighlight to the input.
            if (!Highlight)
            {
                strControl = @"<div class=""form-group"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-size"">
                            <input type=""text"" id=""txt#"" name=""txt#"" data-role=""data#"" class=""form-control imput-xs"" style=""text-transform: uppercase;""/>
                        </div>
                    </div>";
            }
            else if(Highlight)
            {
                strControl = @"<div class=""form-group labelHighlight"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-size"">
                            <input type=""text"" id=""txt#"" name=""txt#"" class=""form-control imput-xs ControlHighlight""/>
                        </div>
                    </div>";
            }

            // Every '#' becomes the id, so id "Nombre" yields divNombre, lblNombre, txtNombre and
            // data-role dataNombre. The id goes in first, so a '#' inside the label text survives.
            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("etiquetalbl", etiqueta);
            // The size is spliced into the Bootstrap column class, so "6" gives col-sm-6 for the
            // input beside the fixed col-sm-4 label.
            strControl = strControl.Replace("col-sm-size", "col-sm-" + size);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve un textarea
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="etiqueta">Etiqueta que se querrá mostrar.</param>
        /// <param name="Highlight">Control destacado en color amarillo con label en rojo (Asteriscos * no se ponen en el label)</param>
        /// <param name="size">Tamaño del control (tamaño de 1 al 12)</param>
        /// <param name="rows">Número de filas.</param>
        /// <returns></returns>
        public static MvcHtmlString TextArea
            (string id, string etiqueta, bool Highlight, string size, string rows)
        {
            string strControl = "";
            // This uses the same two variants as TextBox, but the textarea has no uppercase style
            // or data-role in either one, and its rows attribute holds the rows# marker.
            if (!Highlight)
            {
                strControl = @"<div class=""form-group"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-size"">
                            <textarea id=""txt#"" name=""txt#"" class=""form-control"" rows=""rows#"" ></textarea>
                        </div>
                    </div>";
            }
            else if (Highlight)
            {
                strControl = @"<div class=""form-group labelHighlight"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-size"">
                            <textarea id=""txt#"" name=""txt#"" class=""form-control ControlHighlight"" rows=""rows#"" ></textarea>
                        </div>
                    </div>";
            }

            // rows# must be replaced before the bare '#'. Otherwise it would turn into rows plus
            // the id, and the row count would never be inserted. With rows "4" and id "Obs", the
            // result is rows="4" and id txtObs.
            strControl = strControl.Replace("rows#", rows);
            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("etiquetalbl", etiqueta);
            // This is the same column-class splice as in TextBox.
            strControl = strControl.Replace("col-sm-size", "col-sm-" + size);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve un calendario.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="etiqueta">Etiqueta que se querrá mostrar.</param>
        /// <returns></returns>
        public static MvcHtmlString Calendar
            (string id, string etiqueta)
        {
            // Unlike the other labelled controls, this layout uses col-md classes with fixed
            // widths of 4 and 8. The input is a plain text input placed in an input group after a
            // calendar icon addon.
            string strControl = @"<div class=""form-group"" id=""div#"">
                        <label class=""col-md-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-md-8"">
                            <div class=""input-group"">
                                <span class=""input-group-addon""><i class=""fa fa-calendar""></i></span>
                                <input type=""text"" id=""txt#"" name=""txt#"" class=""form-control imput-xs""  />
                            </div>
                        </div>
                    </div>";

            // The id goes in before the label, as in TextBox, so a '#' in the label text is left
            // as it is.
            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("etiquetalbl", etiqueta);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve un hidden.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <returns></returns>
        public static MvcHtmlString Hidden
            (string id)
        {
            // The id is used with no prefix, and there is no name attribute. Browsers submit only
            // named inputs, so this value is not posted with a form; script can reach it through
            // its id.
            string StrControl = "<input type=\"hidden\" id=\"" + id + "\"/>";

            return new MvcHtmlString(StrControl);
        }

        /// <summary>
        /// Este control devuelve un catálogo.
        /// </summary>
        /// <param name="id">Identificador</param>
        /// <param name="etiquetalbl">Etiqueta para el label (primer etiqueta)</param>
        /// <param name="etiquetabtn">Etiqueta para el botón (segunda etiqueta)</param>
        /// <returns></returns>
        public static MvcHtmlString Catalog
            (string id, string etiquetalbl, string etiquetabtn)
        {
            // The control is a label, a text box with a hidden input beside it, and a search
            // button. The text box's data-role is set to the button's id, btn plus the id, which
            // ties the two together in the markup.
            string strControl = @"<div class=""form-group"" id=""div#"">
                                <label class=""col-sm-4 control-label ControlsForms"" id=lbl#>etiquetalbl</label>

                                <div class=""btn-group col-sm-6"">
                                    <input type=""hidden"" id=""hidden#"" />
                                    <input type=""text"" id=""txt#"" name=""txt#"" class=""form-control imput-xs"" data-role=""btn#""  />
                                </div>
                                <div class=""btn-group"">
                                    <button type=""button"" id=""btn#"" class=""btn btn-success btn-xs"">
                                        <i class=""fa fa-search""></i>&nbsp;etiquetabtn
                                    </button>
                                </div>

                            </div>";

            // With id "Pais", the elements become divPais, lblPais, hiddenPais, txtPais and
            // btnPais, and the data-role reads btnPais.
            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("etiquetalbl", etiquetalbl);
            strControl = strControl.Replace("etiquetabtn", etiquetabtn);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Builds one labelled row of radio buttons from two parallel comma-separated lists:
        /// idradio gives each button's id suffix and radiolabel gives its caption. The loop runs
        /// over the ids, so radiolabel needs at least as many entries as idradio, or strLabels[i]
        /// throws IndexOutOfRangeException. Extra labels are ignored.
        /// </summary>
        public static MvcHtmlString RadioGroupButton(string id, string mainlabel, string radiolabel, string idradio)
        {
            string[] strLabels = radiolabel.Split(',');
            string[] idRadio = idradio.Split(',');
            string strRadios = string.Empty;

            for (int i = 0; i < idRadio.Length; i++)
            {
                // Each pass appends a fresh template and then replaces markers across the whole
                // accumulated string. Earlier radios are already filled in, so only the new copy
                // changes. The single '#' in the group name waits for the final pass, so all
                // radios share one name and only one can be checked.
                strRadios += @"<label class=""col-sm-1 control-label ControlsForms"" id=""lbl##"">radiolabel</label>
                                            <input type=""radio"" id=""radio##"" name=""radio_group_#"" class=""col-sm-1"">";

                // '##' is used up here, before the outer Replace("#", id) runs. If it were left
                // until later, each '##' would become the group id written twice.
                strRadios = strRadios.Replace("##", idRadio[i]);
                strRadios = strRadios.Replace("radiolabel", strLabels[i]);
            }

            string strControl = @"<div class=""form-group"" id=""div#"">
                                <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">mainlabel</label>
                                listaradio
                            </div>";

            strControl = strControl.Replace("mainlabel", mainlabel);
            // The radio list is spliced in before the '#' pass below, and that pass is what fills
            // the pending '#' in every group name.
            strControl = strControl.Replace("listaradio", strRadios);
            // With id "Resp", idradio "Si,No" and radiolabel "Sí,No", the result is lblSi/radioSi
            // and lblNo/radioNo, all named radio_group_Resp, inside divResp with main label
            // lblResp.
            strControl = strControl.Replace("#", id);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve un checkbox.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="etiquetalbl">Etiqueta a mostrar.</param>
        /// <returns></returns>
        public static MvcHtmlString Checkbox
            (string id, string etiquetalbl)
        {
            // This is a single checkbox in a col-sm-8 column, with both name and id set to chk
            // plus the id. Browsers post a checkbox only when it is checked.
            string strControl = @"<div class=""form-group"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiquetalbl</label>
                        <div class=""col-sm-8"">
                            <input type=""checkbox"" name=""chk#"" id=""chk#"" />
                        </div>
                    </div>";

            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("etiquetalbl", etiquetalbl);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve una caja de texto tipo email
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="etiqueta">Etiqueta que se querrá mostrar.</param>
        /// <returns></returns>
        public static MvcHtmlString Email
            (string id, string etiqueta)
        {
            // type="email" lets the browser check the address format on submit. text-transform
            // changes only how the text is displayed; the submitted value keeps the case it was
            // typed in.
            string strControl = @"<div class=""form-group"" id=""div#"" >
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">etiqueta</label>
                        <div class=""col-sm-8"">
                            <div class=""input-group"">
                                <span class=""input-group-addon""><i class=""fa fa-envelope-o""></i></span>
                                <input type=""email"" id=""txt#"" name=""txt#""
                                       class=""form-control imput-xs""
                                       placeholder=""Ingresar correo electrónico""
                                       style=""text-transform: uppercase;""
                                       />
                            </div>
                        </div>
                    </div>";

            strControl = strControl.Replace("#", id);
            // The marker here is the bare word etiqueta, which appears only in the label in this
            // template. It is replaced after the id, so a '#' in the label text is kept.
            strControl = strControl.Replace("etiqueta", etiqueta);

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve un modal.
        /// </summary>
        /// <returns></returns>
        public static MvcHtmlString Modal()
        {
            // The method takes no arguments, so every call yields identical markup with fixed ids:
            // divmodalCatalogo, hiddenFiltroCod, txtDescripcion, btnBuscar and tableCatalogo. The
            // table has only a header, with an empty first column followed by code and description
            // columns. data-backdrop static stops a click outside the dialog from closing it.
            string strControl = @"<div class=""modal fade"" id=""divmodalCatalogo"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"" style=""display: none;"">
                                        <div class=""modal-dialog modal-lg"">
                                            <div class=""modal-content"">
                                                <div class=""modal-header"">
                                                    <button type=""button"" class=""close"" data-dismiss=""modal"" aria-hidden=""true"">&times;</button>
                                                    <h4 class=""modal-title"">Catálogo</h4>
                                                </div>
                                                <div class=""modal-body"">

                                                    <div class=""row"">
                                                        <div class=""col-md-4""></div>
                                                        <div class=""col-md-8"">
                                                            <div class=""form-group"">
                                                                <div class=""btn-group col-md-8"">
                                                                    <input type=""hidden"" id=""hiddenFiltroCod"" />
                                                                    <input type=""text"" id=""txtDescripcion"" name=""txtLugarFiltro"" class=""form-control imput-xs"" data-role=""btnBuscarNacionalidad"" />
                                                                </div>

                                                                <div class=""btn-group"">
                                                                    <button type=""button"" id=""btnBuscar"" class=""btn btn-info btn-xs"">
                                                                        <i class=""fa fa-search""></i>&nbsp;Buscar
                                                                    </button>
                                                                </div>

                                                            </div>
                                                        </div>
                                                    </div>
                                                    <br />
                                                    <div class=""row"">

                                                        <div class=""col-md-12"">

                                                            <table id=""tableCatalogo"" class=""table table-striped"">
                                                                <thead>
                                                                    <tr>
                                                                        <th></th>
                                                                        <th>Código</th>
                                                                        <th>Descripción</th>

                                                                    </tr>
                                                                </thead>

                                                            </table>

                                                        </div>


                                                    </div>


                                                </div>

                                            </div>
                                        </div>
                                    </div>";

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve una caja de texto con una máscara para teléfonos.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="labellbl">Etiqueta que se querrá mostrar.</param>
        /// <param name="labelspan">Etiqueta para el span (segunda etiqueta).</param>
        /// <param name="placeholder">Máscara a mostrar por defecto.</param>
        /// <param name="residencial">Teléfono residencial o móvil.</param>
        /// <returns></returns>
        public static MvcHtmlString Phone
            (string id, string labellbl, string labelspan, string placeholder, bool residencial)
        {
            string strMascara = string.Empty;
            string strSpanImg = string.Empty;

            // residencial picks only the icon: fa fa-phone when true and fa fa-mobile-phone when
            // false. Nothing else in the markup depends on it.
            if (residencial)
            { strSpanImg = "fa fa-phone"; }
            else
            { strSpanImg = "fa fa-mobile-phone"; }

            // Both addon spans carry the HTML hidden attribute, so neither the icon nor the span
            // label shows until that attribute is removed. onkeypress calls OnlyNumbers, which
            // must exist in the page's scripts, and returning false from it cancels the key.
            string strControl = @"<div class=""form-group"" id=""div#"">
                            <label class=""col-sm-4 control-label ControlsForms"">lbletiqueta</label>
                            <div class=""col-sm-8"">
                                <div class=""input-group"">
                                    <span id=""spanimg#"" class=""input-group-addon"" hidden><i class=""phone""></i></span>
                                    <span id=""span#"" class=""input-group-addon"" hidden>spanetiqueta</span>
                                    <input type=""text"" id=""txt#"" name=""txt#""
                                           class=""form-control imput-xs""
                                           placeholder=""placeholder""
                                           onkeypress=""return OnlyNumbers(event)""
                                           validatelefono
                                           />
                                </div>
                            </div>
                        </div>";

            strControl = strControl.Replace("validatelefono", strMascara);
            strControl = strControl.Replace("#", id);
            strControl = strControl.Replace("lbletiqueta", labellbl);
            strControl = strControl.Replace("spanetiqueta", labelspan);
            // The icon is swapped by matching the whole class="phone" attribute rather than the
            // bare word. With residencial false, the result is class="fa fa-mobile-phone".
            strControl = strControl.Replace("class=\"phone\"", "class=\"" + strSpanImg + "\"");
            // Replacing the bare word placeholder would also rewrite the attribute name, so the
            // whole attribute is matched. A mask of "0000-0000" becomes the attribute value
            // exactly as given.
            strControl = strControl.Replace("placeholder=\"placeholder\"", "placeholder=\"" + placeholder + "\"");

            return new MvcHtmlString(strControl);
        }

        /// <summary>
        /// Este control devuelve un botón.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="classbtn">Clase para el botón.</param>
        /// <param name="classi">Clase para el icono.</param>
        /// <param name="labelbtn">Etiqueta del botón.</param>
        /// <param name="buttonmodal">Si se usa en ucControlCatalogo.</param>
        /// <returns></returns>
        public static MvcHtmlString Button
            (string id, string classbtn, string classi, string labelbtn, bool buttonmodal)
        {
            string strControlBtn = string.Empty;

            // The two branches use unrelated templates. The normal button takes its classes, icon
            // and caption from the arguments, while the modal variant is fixed markup.
            if (!buttonmodal)
            {
                strControlBtn = @"<button type=""button"" class=""classbtn"" id=""btn#"">
                                    <strong>&nbsp;<i class=""classi""></i>&nbsp;etiquetabtn</strong>
                                </button>";

                strControlBtn = strControlBtn.Replace("etiquetabtn", labelbtn);
            }
            else if (buttonmodal)
            {
                // This markup has no '#', classbtn or classi markers, so id, classbtn, classi and
                // labelbtn have no effect here. The ucBtnSeleccionar wrapper starts with
                // display:none.
                strControlBtn = @"<div id=""ucBtnSeleccionar"" style=""display:none;"">
                                    <button type=""button"" id=""btnSeleccionar"" class=""btn btn-default btn-xs"">
                                        <i class=""fa fa-check""></i>&nbsp;&nbsp;...
                                    </button>
                                </div>";
            }

            // With id "Guardar", classbtn "btn btn-primary" and classi "fa fa-save", the normal
            // variant yields id="btnGuardar", with those classes on the button and on the icon.
            strControlBtn = strControlBtn.Replace("#", id);
            strControlBtn = strControlBtn.Replace("classbtn", classbtn);
            strControlBtn = strControlBtn.Replace("classi", classi);

            return new MvcHtmlString(strControlBtn);
        }

        /// <summary>
        /// Builds a composite identification block in which every element id ends with the given
        /// id. It holds a pair of radios labelled Cedula and Pasaporte, a Cedula row with two
        /// selects and two text boxes that share the Identificacion class, and a Pasaporte section
        /// with a nationality search shaped like Catalog. A final search button closes the block.
        /// </summary>
        public static MvcHtmlString Pmaid(string id)
        {
            string strControl = string.Empty;

            // Both radios are named radioTipoIdentificacion plus the id, so only one can be
            // checked. Neither starts checked, and neither section carries a hidden attribute, so
            // both show as rendered.
            strControl = @"<div id=""div#"" >

                                <div class=""form-group"" id=""divTipo#"">
                                    <label class=""col-sm-5 control-label ControlsForms"" id=""lblTipo#""></label>
                                    <label class=""col-sm-1 control-label ControlsForms"" id=""lblRadiocedula#"">Cedula</label>
                                    <input type=""radio"" id=""radioCedula#"" name=""radioTipoIdentificacion#"" class=""col-sm-1"" >
                                    <label class=""col-sm-1 control-label ControlsForms"" id=""lblRadiopasaporte#"">Pasaporte</label>
                                    <input type=""radio"" id=""radioPasaporte#"" name=""radioTipoIdentificacion#"" class=""col-sm-2"">
                                </div>

                                <div class=""form-group"" id=""divCedula#"">
                                    <label class=""col-sm-4 control-label ControlsForms"" id=""lblCedula#"">Cedula</label>
                                    <div class=""col-sm-8"">
                                        <select id=""ddlProvincia#"" name=""ddlProvincia#"" class=""Identificacion col-lg-3"">
                                            <option value=""""></option>
                                            <option value=""01"">01</option>
                                            <option value=""02"">02</option>
                                            <option value=""03"">03</option>
                                            <option value=""04"">04</option>
                                            <option value=""05"">05</option>
                                            <option value=""06"">06</option>
                                            <option value=""07"">07</option>
                                            <option value=""08"">08</option>
                                            <option value=""09"">09</option>
                                            <option value=""10"">10</option>
                                            <option value=""11"">11</option>
                                            <option value=""12"">12</option>
                                            <option value=""13"">13</option>
                                        </select>
                                        <select id=""ddlLetra#"" name=""ddlLetra#"" class=""Identificacion col-lg-3"">
                                            <option value=""""></option>
                                            <option value=""PE"">PE</option>
                                            <option value=""N"">N </option>
                                            <option value=""E"">E </option>
                                            <option value=""PI"">PI</option>
                                        </select>
                                        <input type=""text"" id=""txtFolio#"" name=""txtFolio#"" class=""Identificacion col-lg-3"" />
                                        <input type=""text"" id=""txtAsiento#"" name=""txtAsiento#"" class=""Identificacion col-lg-3"" />
                                    </div>
                                </div>


                                <div  id=""divPasaporte#"">

                                    <div class=""form-group"">
                                        <label class=""col-sm-4 control-label ControlsForms"" id=""lblPasaporte#"">Pasaporte</label>
                                        <div class=""col-sm-8"">
                                            <input type=""text"" id=""txtPasaporte#"" name=""txtPasaporte#"" class=""form-control imput-xs"" style=""text-transform: uppercase;""  />
                                        </div>
                                    </div>

                                               
                                    <div class=""form-group"">

                                        <label class=""col-sm-4 control-label ControlsForms"">Nacionalidad</label>

                                        <div class=""btn-group col-sm-6"">
                                            <input id=""hiddenCatalogoNacionalidad#"" type=""hidden"">
                                            <input type=""text"" id=""txtCatalogoNacionalidad#"" name=""txtCatalogoNacionalidad#"" class=""form-control imput-xs"" style=""text-transform: uppercase;"" />
                                        </div>

                                        <div class=""btn-group"">
                                            <button type=""button"" id=""btnCatalogo#"" class=""btn btn-success btn-xs"">
                                                <i class=""fa fa-search""></i>&nbsp;Buscar
                                            </button>
                                        </div>

                                  </div>
                                 </div>
                                    <div class=""form-group"" id=""divBuscar#"">
                                        <label class=""col-sm-4 control-label ControlsForms""></label>
                                        <div class=""col-sm-8"">
                                            <button type=""button"" id=""btnBuscar#"" class=""btn btn-success  btn-sm col-sm-12"">
                                                <i class=""fa fa-search""></i>&nbsp;Buscar
                                            </button>
                                        </div>
                                  </div>  
                        </div>";

            // A single pass fills every id and name. With id "Titular", the fields become
            // ddlProvinciaTitular, ddlLetraTitular, txtFolioTitular, txtAsientoTitular,
            // txtPasaporteTitular and btnBuscarTitular.
            strControl = strControl.Replace("#", id);

            return new MvcHtmlString(strControl);
        }

        public static MvcHtmlString Grid(string id)
        {
            // {0} appears twice. Id "gridUsuarios" gives a wrapper divgridUsuarios around a table
            // whose id is the raw id with no prefix, unlike Table's table plus id. The table is
            // emitted empty.
            return new MvcHtmlString(string.Format(@"<div id=""div{0}""><table id=""{0}"" class=""table table-striped"" ></table></div>", id));
        }

        /// <summary>
        /// Este control devuelve un espacio de firma digital.
        /// </summary>
        /// <param name="iddiv">Identificador.</param>
        /// <param name="lbllabel">Etiqueta que se mostrará.</param>
        /// <param name="labelbtnfirm">Etiqueta del botón.</param>
        /// <returns></returns>
        public static MvcHtmlString Signature
            (string iddiv, string lbllabel, string labelbtnfirm)
        {
            string strFirma = string.Empty;

            // A password field and a sign button share one container, and an image area below
            // starts hidden through the HTML hidden attribute. Some ids put the id in the middle:
            // iddiv "Firma" gives divFirmaContainer, divFirmaImage, btnFirmaRemove, lblFirmaUser
            // and imgFirma, besides divFirma, lblFirma, pswFirma and btnFirma.
            strFirma = @"<div class=""form-group"" id=""div#"">
                    <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#"">lbllabel</label>
                    <div class=""col-sm-8"">
                        <div id=""div#Container"" class=""input-group"">
                            <span class=""input-group-addon""><i class=""fa fa-lock""></i></span>
                            <input type=""password"" id=""psw#"" name=""psw#"" class=""form-control imput-xs"" />
                            <button type=""button"" class=""btn btn-default col-xs-12"" id=""btn#"">
                                <i class=""fa fa-pencil-square-o""></i>&nbsp;<strong>labelbtnfirm</strong>
                            </button>
                        </div>
                        <div id=""div#Image"" hidden>
                            <a id=""btn#Remove"">
                                <img id=""img#"" style=""width:100%;"" />
                            </a>
                            <br />
                            <span id=""lbl#User"">
                            </span>
                        </div>
                    </div>
                </div>";

            // '#' is replaced first, so a '#' in the label or the button caption is kept.
            strFirma = strFirma.Replace("#", iddiv);
            strFirma = strFirma.Replace("lbllabel", lbllabel);
            strFirma = strFirma.Replace("labelbtnfirm", labelbtnfirm);

            return new MvcHtmlString(strFirma);
        }

        /// <summary>
        /// Este control devuelve un hipervínculo.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="link"> Link a mostrar.</param>
        /// <param name="etiqueta">Etiqueta a mostrar.</param>
        /// <returns></returns>
        public static MvcHtmlString HyperLink
            (string id, string link, string etiqueta)
        {
            // The empty col-sm-4 label keeps the link in the same column as other controls'
            // inputs, and target _blank opens it in a new browsing context.
            string strHiperlink = @"<div class=""form-group"" id=""div#"">
                        <label class=""col-sm-4 control-label ControlsForms"" id=""lbl#""></label>
                        <a class=""col-sm-4"" id=""hpl#"" target=""_blank"" href=""hlink"" >etiqueta</a>
                    </div>";

            // The '#' pass runs before the link is inserted, so a fragment survives: a link of
            // "/ayuda#pago" stays intact while the ids become div, lbl and hpl plus the id.
            strHiperlink = strHiperlink.Replace("#", id);
            strHiperlink = strHiperlink.Replace("hlink", link);
            // Matching >etiqueta< with its angle brackets limits the change to the anchor text. An
            // href that contains the word etiqueta is left alone.
            strHiperlink = strHiperlink.Replace(">etiqueta<", ">" + etiqueta + "<");

            return new MvcHtmlString(strHiperlink);
        }

        /// <summary>
        /// Este control devuelve un grid de documentos adjuntos.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="urlAttachmentPage">Servicio para mostrar el archivo Attachment.aspx.</param>
        /// <param name="process">Proceso con el que cual se quiere mostrar los adjuntos.(Número de proceso)</param>
        /// <param name="incident">Incidencia con la que cual se quiere mostrar los adjuntos.(No incidencia)</param>
        /// <param name="upload">Habilitar botón de adjuntar documentos (true/false)</param>
        /// <param name="delete">Habilitar botón de eliminar documentos (true/false)</param>
        ///  <param name="title">Mostrar título (true/false)</param>
        /// <param name="styleView">Tipo de vista (0 = adjuntos de proceso, 1 = adjuntos por usuario)</param>
        /// <param name="cssClass">Clase para personalizar el tamaño del componente</param>
        /// <returns></returns>
        /// <example>
        /// @RensatixHelper.Attachments("id_attachment","/Attachment.aspx","@processNbr","@incidentNbr", true, true, false, 0, "AttachmentClass")
        /// </example>
        public static MvcHtmlString Attachments
            (string id, string urlAttachmentPage, string process, string incident, bool upload, bool delete, bool title, int styleView, string cssClass)
        {
            // The flags become 1 or 0, and styleView is appended as its number. For example,
            // process "12", incident "7", upload true, delete false, title true and styleView 0
            // yield process=12&incident=7&upload=1&delete=0&title=1&style=0, which is 55 bytes in
            // UTF-8.
            string parameters = "process=" + process + "&incident=" + incident + "&upload=" + (upload ? "1" : "0") + "&delete=" + (delete ? "1" : "0") + "&title=" + (title ? "1" : "0") + "&style=" + styleView;
            // The whole query is the encrypted text, with no parameter name. Base64 can contain +,
            // / and =, which have meaning in URLs, so the text is URL-encoded. If EncryptString
            // returns empty, the URL ends in a bare '?'.
            urlAttachmentPage = urlAttachmentPage + "?" + HttpUtility.UrlEncode(EncryptString(parameters));

            // The iframe gets no inline size, so its dimensions come from stylesheet rules for
            // cssClass or from browser defaults.
            string strIFrameAttachment = "<iframe id=\"" + id + "\" Class=\"" + cssClass +  "\" src=\"" + urlAttachmentPage + "\" ></iframe>";

            return new MvcHtmlString(strIFrameAttachment);
        }

        #region --Metodo para Encriptar parametros--

        /// <summary>
        /// Esta función encripta una cadena de parámetros
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        private static string EncryptString(string Message)
        {
            // Returns the Base64 TripleDES ciphertext of Message's UTF-8 bytes, or an empty string
            // when any step inside the try throws.
            string strCodeEncrypt = string.Empty;
            byte[] resultsBytes = null;

            UTF8Encoding utf8 = new UTF8Encoding();
            TripleDESCryptoServiceProvider triple = null;
            MD5CryptoServiceProvider md5 = null;

            try
            {
                md5 = new MD5CryptoServiceProvider();
                // The key is the 16-byte MD5 digest of a fixed string, which TripleDES accepts as
                // a 128-bit key. Every call derives the same key, so decrypting needs that digest
                // together with ECB mode and PKCS7 padding.
                byte[] asignKey = md5.ComputeHash(utf8.GetBytes("ATTACHMENT_KEY_PLACEHOLDER"));

                triple = new TripleDESCryptoServiceProvider();

                triple.Key = asignKey;
                // ECB takes no IV, so the key alone is enough to decrypt, and nothing else has to
                // travel with the ciphertext.
                triple.Mode = CipherMode.ECB;
                // PKCS7 pads to the 8-byte block size and always adds 1 to 8 bytes. The 55-byte
                // example from Attachments becomes 56 bytes of ciphertext, which Base64 turns into
                // 76 characters.
                triple.Padding = PaddingMode.PKCS7;

                byte[] dataToBeEncrypt = utf8.GetBytes(Message);
                ICryptoTransform encryptor = triple.CreateEncryptor();

                // TransformFinalBlock encrypts the whole message, padding included, in one call.
                // If anything above throws, resultsBytes stays null.
                resultsBytes = encryptor.TransformFinalBlock(dataToBeEncrypt, 0, dataToBeEncrypt.Length);
            }
            catch
            {
                strCodeEncrypt = string.Empty;
            }
            finally
            {
                // Clear releases each provider's resources. The null checks cover a failure that
                // happens before one of them was created, since md5 is built before triple.
                triple?.Clear();
                md5?.Clear();
            }

            // Only a completed encryption reaches Base64; otherwise the empty string is returned.
            if (resultsBytes != null)
                strCodeEncrypt = Convert.ToBase64String(resultsBytes);

            return strCodeEncrypt;
        }

        #endregion

        /// <summary>
        /// Este control devuelve una tabla.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="columns">Etiquetas de las columnas separadas por comas.</param>
        /// <param name="classcolums">Clases de las columnas separadas por comas.</param>
        /// <returns></returns>
        [Obsolete("Este control está desactualizado, se recomienda usar el objeto Grid.")]
        public static MvcHtmlString Table
            (string id, string columns, string classcolums)
        {
            // Column labels and classes arrive as parallel comma-separated lists. The loop follows
            // the labels, so the class list may be shorter or have empty entries.
            string[] arrLabels = columns.Split(',');
            string[] arrClases = classcolums.Split(',');
            string strThs = string.Empty;

            for (int i = 0; i < arrLabels.Length; i++)
            {
                // A column gets a plain th when its class is missing or empty, and a classed th
                // otherwise. For example, "Nombre,Edad,Acciones" with "nombre,,text-center" gives
                // a th with class nombre, a plain th for Edad, and a th with class text-center.
                if (i >= arrClases.Length || string.IsNullOrEmpty(arrClases[i]))
                {
                    strThs += @"<th>labelth</th>";
                    // Each replace scans the whole accumulated string, but earlier headers already
                    // have their markers filled, so only the newly appended th changes.
                    strThs = strThs.Replace("labelth", arrLabels[i]);
                }
                else if (!string.IsNullOrEmpty(arrClases[i]))
                {
                    strThs += @"<th class=""classth"">labelth</th>";
                    strThs = strThs.Replace("labelth", arrLabels[i]);
                    strThs = strThs.Replace("classth", arrClases[i]);
                }
            }

            string strControlTabla = @"<table id=""table#"" class=""table table-striped"">
                            <thead>
                                <tr>
                                    thcolumna
                                </tr>
                            </thead>

                        </table>";

            // The table id is table plus the id, and only the header row is emitted.
            strControlTabla = strControlTabla.Replace("#", id);
            strControlTabla = strControlTabla.Replace("thcolumna", strThs);
            return new MvcHtmlString(strControlTabla);
        }
    }
}
