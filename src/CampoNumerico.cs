using UnityEngine.UI;

/// <summary>
/// Reads the number in an input field when the user ends editing it, for the FinEdicionValor*
/// handlers of the calculation screens.
/// </summary>
public static class CampoNumerico
{
    /// <summary>
    /// The field's number, read in the device culture as the screens write it. An empty field or
    /// text that is not a number keeps the value in use and writes it back to the field, so the
    /// field always shows what the calculation uses.
    /// </summary>
    public static float Leer(InputField campo, float actual)
    {
        float valor;
        if (float.TryParse(campo.text, out valor)) return valor;
        campo.text = actual.ToString();
        return actual;
    }
}
