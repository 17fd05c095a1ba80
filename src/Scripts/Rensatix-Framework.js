// Solo deja pasar las teclas de los dígitos 0 a 9 (campo de teléfono).
function OnlyNumbers(e) {
    var tecla = e.which || e.keyCode;
    return tecla >= 48 && tecla <= 57;
}
