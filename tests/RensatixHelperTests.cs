/*
 * Checks the HTML strings that RensatixHelper's static builders return, mostly with substring
 * assertions so that surrounding markup can change without breaking a test. Most tests pass a
 * short name and assert the prefixed ids built from it (lbl, txt, div, chk, btn and so on). The
 * paired tests call one builder twice to compare normal and highlighted or alternate output. One
 * test decrypts the attachment iframe's query string to check the parameters it carries, and the
 * last one ties CustomWebViewPage.textbox to TextBox.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Xunit;

#pragma warning disable 618 // Table está marcado como obsoleto, pero sigue siendo un control de la librería.

namespace Rensatix.Framework.Tests
{
    public class RensatixHelperTests
    {
        [Fact]
        public void TextBox_normal_y_destacado()
        {
            // With highlight false and width "6", the width becomes the column class col-sm-6, and
            // the name Nombre yields lblNombre, txtNombre and the data-role value dataNombre.
            string normal = RensatixHelper.TextBox("Nombre", "Nombre completo", false, "6").ToString();
            Assert.Contains(@"id=""lblNombre"">Nombre completo</label>", normal);
            Assert.Contains(@"<div class=""col-sm-6"">", normal);
            Assert.Contains(@"id=""txtNombre"" name=""txtNombre"" data-role=""dataNombre""", normal);
            // Without highlighting, no ControlHighlight class may appear anywhere in the markup.
            Assert.DoesNotContain("ControlHighlight", normal);

            // With highlighting on, the wrapping div gains labelHighlight and the input gains
            // ControlHighlight after its usual form-control imput-xs classes.
            string destacado = RensatixHelper.TextBox("Nombre", "Nombre completo", true, "6").ToString();
            Assert.Contains(@"class=""form-group labelHighlight"" id=""divNombre""", destacado);
            Assert.Contains(@"id=""txtNombre"" name=""txtNombre"" class=""form-control imput-xs ControlHighlight""", destacado);
        }

        [Fact]
        public void TextArea_normal_y_destacado()
        {
            // The fourth argument sets the column width (col-sm-8) and the fifth the textarea's
            // rows attribute (4).
            string normal = RensatixHelper.TextArea("Notas", "Observaciones", false, "8", "4").ToString();
            Assert.Contains(@"id=""lblNotas"">Observaciones</label>", normal);
            Assert.Contains(@"<div class=""col-sm-8"">", normal);
            Assert.Contains(@"<textarea id=""txtNotas"" name=""txtNotas"" class=""form-control"" rows=""4"" >", normal);

            string destacado = RensatixHelper.TextArea("Notas", "Observaciones", true, "8", "4").ToString();
            Assert.Contains(@"class=""form-group labelHighlight"" id=""divNotas""", destacado);
            Assert.Contains(@"class=""form-control ControlHighlight"" rows=""4""", destacado);
        }

        [Fact]
        public void Calendar()
        {
            string html = RensatixHelper.Calendar("Fecha", "Fecha de nacimiento").ToString();
            Assert.Contains(@"id=""lblFecha"">Fecha de nacimiento</label>", html);
            Assert.Contains(@"<input type=""text"" id=""txtFecha"" name=""txtFecha""", html);
        }

        [Fact]
        public void Hidden()
        {
            // Hidden takes the full id with no prefix added, and the whole output is compared
            // exactly.
            Assert.Equal(@"<input type=""hidden"" id=""hdnCodigo""/>", RensatixHelper.Hidden("hdnCodigo").ToString());
        }

        [Fact]
        public void Catalog()
        {
            // The assertion expects the label id unquoted (id=lblPais); the third argument is the
            // button text, placed after a non-breaking space.
            string html = RensatixHelper.Catalog("Pais", "País", "Buscar país").ToString();
            Assert.Contains(@"id=lblPais>País</label>", html);
            Assert.Contains(@"<input type=""hidden"" id=""hiddenPais"" />", html);
            Assert.Contains(@"id=""txtPais"" name=""txtPais"" class=""form-control imput-xs"" data-role=""btnPais""", html);
            Assert.Contains(@"&nbsp;Buscar país", html);
        }

        [Fact]
        public void RadioGroupButton_con_dos_radios()
        {
            // Labels and values pair by position from the two comma lists, Masculino with M and
            // Femenino with F; each radio's id is radio plus its value, and all share the name
            // radio_group_Sexo so only one can be selected.
            string html = RensatixHelper.RadioGroupButton("Sexo", "Sexo", "Masculino,Femenino", "M,F").ToString();
            Assert.Contains(@"id=""lblSexo"">Sexo</label>", html);
            Assert.Contains(@"id=""lblM"">Masculino</label>", html);
            Assert.Contains(@"<input type=""radio"" id=""radioM"" name=""radio_group_Sexo""", html);
            Assert.Contains(@"id=""lblF"">Femenino</label>", html);
            Assert.Contains(@"<input type=""radio"" id=""radioF"" name=""radio_group_Sexo""", html);
        }

        [Fact]
        public void Checkbox()
        {
            string html = RensatixHelper.Checkbox("Acepta", "Acepta términos").ToString();
            Assert.Contains(@"id=""lblAcepta"">Acepta términos</label>", html);
            Assert.Contains(@"<input type=""checkbox"" name=""chkAcepta"" id=""chkAcepta"" />", html);
        }

        [Fact]
        public void Email()
        {
            string html = RensatixHelper.Email("Correo", "Correo electrónico").ToString();
            Assert.Contains(@"id=""lblCorreo"">Correo electrónico</label>", html);
            Assert.Contains(@"<input type=""email"" id=""txtCorreo"" name=""txtCorreo""", html);
        }

        [Fact]
        public void Modal()
        {
            // Modal takes no arguments and renders the catalog dialog with the fixed table id
            // tableCatalogo.
            string html = RensatixHelper.Modal().ToString();
            Assert.StartsWith(@"<div class=""modal fade"" id=""divmodalCatalogo""", html);
            Assert.Contains(@"<table id=""tableCatalogo"" class=""table table-striped"">", html);
        }

        [Fact]
        public void Phone_residencial_y_movil()
        {
            // The last argument picks the icon, true giving fa-phone and false (below)
            // fa-mobile-phone; the third argument fills the text addon and the fourth the
            // placeholder.
            string casa = RensatixHelper.Phone("Telefono", "Teléfono", "Casa", "2222-2222", true).ToString();
            Assert.Contains(@">Teléfono</label>", casa);
            Assert.Contains(@"<span id=""spanimgTelefono"" class=""input-group-addon"" hidden><i class=""fa fa-phone""></i></span>", casa);
            Assert.Contains(@"<span id=""spanTelefono"" class=""input-group-addon"" hidden>Casa</span>", casa);
            Assert.Contains(@"<input type=""text"" id=""txtTelefono"" name=""txtTelefono""", casa);
            Assert.Contains(@"placeholder=""2222-2222""", casa);
            // The input calls OnlyNumbers on each key press, the function the script bundle is
            // tested to contain.
            Assert.Contains(@"onkeypress=""return OnlyNumbers(event)""", casa);

            string movil = RensatixHelper.Phone("Celular", "Celular", "Móvil", "8888-8888", false).ToString();
            Assert.Contains(@"<i class=""fa fa-mobile-phone""></i>", movil);
        }

        [Fact]
        public void Button_normal_y_de_modal()
        {
            string normal = RensatixHelper.Button("Guardar", "btn btn-primary", "fa fa-save", "Guardar", false).ToString();
            Assert.Contains(@"<button type=""button"" class=""btn btn-primary"" id=""btnGuardar"">", normal);
            Assert.Contains(@"<i class=""fa fa-save""></i>&nbsp;Guardar</strong>", normal);

            // With the last argument true, the button is emitted inside the hidden
            // ucBtnSeleccionar div and the given name is used for no id.
            string modal = RensatixHelper.Button("Guardar", "btn btn-primary", "fa fa-save", "Guardar", true).ToString();
            Assert.Contains(@"<div id=""ucBtnSeleccionar"" style=""display:none;"">", modal);
            Assert.DoesNotContain("btnGuardar", modal);
        }

        [Fact]
        public void Pmaid()
        {
            // Every id and name gets the suffix Cliente, and no '#' character may remain in the
            // markup.
            string html = RensatixHelper.Pmaid("Cliente").ToString();
            Assert.Contains(@"<input type=""radio"" id=""radioCedulaCliente"" name=""radioTipoIdentificacionCliente""", html);
            Assert.Contains(@"<select id=""ddlProvinciaCliente"" name=""ddlProvinciaCliente""", html);
            Assert.Contains(@"id=""txtPasaporteCliente"" name=""txtPasaporteCliente""", html);
            Assert.DoesNotContain("#", html);
        }

        [Fact]
        public void Grid()
        {
            // Grid returns only an empty table inside a div whose id is div plus the name, and the
            // exact string is compared.
            Assert.Equal(@"<div id=""divDatos""><table id=""Datos"" class=""table table-striped"" ></table></div>", RensatixHelper.Grid("Datos").ToString());
        }

        [Fact]
        public void Signature()
        {
            // The signature input is a password field (pswFirma), the third argument is the button
            // caption, and an image imgFirma is rendered as well.
            string html = RensatixHelper.Signature("Firma", "Firma del cliente", "Firmar").ToString();
            Assert.Contains(@"id=""lblFirma"">Firma del cliente</label>", html);
            Assert.Contains(@"<input type=""password"" id=""pswFirma"" name=""pswFirma""", html);
            Assert.Contains(@"<strong>Firmar</strong>", html);
            Assert.Contains(@"<img id=""imgFirma""", html);
        }

        [Fact]
        public void HyperLink()
        {
            string html = RensatixHelper.HyperLink("Ayuda", "http://localhost/ayuda", "Ver ayuda").ToString();
            // The link opens in a new tab (target _blank) with the given URL unchanged as href;
            // the second call shows that a relative path passes through too.
            Assert.Contains(@"<a class=""col-sm-4"" id=""hplAyuda"" target=""_blank"" href=""http://localhost/ayuda"" >Ver ayuda</a>", html);
            Assert.Contains(@"href=""/Reportes/etiquetas"" >Descargar</a>", RensatixHelper.HyperLink("Reportes", "/Reportes/etiquetas", "Descargar").ToString());
        }

        [Fact]
        public void Attachments_cifra_los_parametros_como_los_lee_la_pagina_de_adjuntos()
        {
            // After the page path come process 15, incident 204, then upload true, delete false,
            // title true, style 1, and the iframe's class.
            string html = RensatixHelper.Attachments("adjuntos", "/Attachment.aspx", "15", "204", true, false, true, 1, "AttachmentClass").ToString();
            Assert.StartsWith(@"<iframe id=""adjuntos"" Class=""AttachmentClass"" src=""/Attachment.aspx?", html);

            // Splitting on double quotes puts the src value at index 5, after '<iframe id=',
            // 'adjuntos', ' Class=', 'AttachmentClass' and ' src='.
            string src = html.Split('"')[5];
            // Everything after '?' is the whole query: URL-encoded Base64 of the ciphertext, with
            // no name=value pairs.
            byte[] cifrado = Convert.FromBase64String(HttpUtility.UrlDecode(src.Substring(src.IndexOf('?') + 1)));
            using (var md5 = MD5.Create())
            using (var triple = TripleDES.Create())
            {
                // The TripleDES key is the 16-byte MD5 hash of the passphrase's UTF-8 bytes, with
                // ECB mode and PKCS7 padding; decryption succeeds only if the helper encrypts with
                // the same key, mode and padding.
                triple.Key = md5.ComputeHash(Encoding.UTF8.GetBytes("ATTACHMENT_KEY_PLACEHOLDER"));
                triple.Mode = CipherMode.ECB;
                triple.Padding = PaddingMode.PKCS7;
                byte[] plano = triple.CreateDecryptor().TransformFinalBlock(cifrado, 0, cifrado.Length);
                // Booleans are written as 1 or 0, so true, false, true becomes
                // upload=1&delete=0&title=1, and the style number follows as given.
                Assert.Equal("process=15&incident=204&upload=1&delete=0&title=1&style=1", Encoding.UTF8.GetString(plano));
            }
        }

        [Fact]
        public void Table_columnas_con_y_sin_clase()
        {
            // Headers and classes pair by position; the empty first entry of ',col-nombre' leaves
            // Código's th without a class attribute.
            string html = RensatixHelper.Table("Datos", "Código,Nombre", ",col-nombre").ToString();
            Assert.Contains(@"<table id=""tableDatos"" class=""table table-striped"">", html);
            Assert.Contains(@"<th>Código</th><th class=""col-nombre"">Nombre</th>", html);
        }

        [Fact]
        public void CustomWebViewPage_textbox_es_el_TextBox_del_helper()
        {
            // textbox on CustomWebViewPage must render exactly what RensatixHelper.TextBox renders
            // for the same arguments.
            Assert.Equal(RensatixHelper.TextBox("Nombre", "Nombre", true, "6").ToString(),
                         CustomWebViewPage.textbox("Nombre", "Nombre", true, "6").ToString());
        }
    }
}
