/*
 * Runs the AEB lashing screen: static fields carry the surface, friction, mass, two angles and the
 * value from InputSTF across scene loads. Start restores those inputs or seeds defaults, and the
 * dropdown and end-edit handlers keep the statics in step with the fields. CalcularAmarresAEB
 * turns the statics into a number of lashing pairs, shows it, and saves the rounded text in
 * PlayerPrefs. ImpresionAEB saves the inputs under PlayerPrefs keys, recomputes, saves the raw
 * result and then loads the print scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AmarresAEB : MonoBehaviour {

	public static int seleccionSuperficie, seleccionSuelo, seleccionTipoCarga, valorSuperficie, valorSuelo, valorTipoCarga;
	/// <summary>
	/// angulo and angulob are degrees, kept within 0–90 by their end-edit handlers; stf is read
	/// from InputSTF and multiplied by 10 in the calculation.
	/// </summary>
	public static float rozamiento, masa, angulo, angulob, stf, ancho, alto;
	
	public static bool estasDeVuelta;
	
	/// <summary>
	/// The raw, unrounded result of the last CalcularAmarresAEB call; it is static so that
	/// ImpresionAEB can save it after recomputing.
	/// </summary>
	public static float resultado;

	// Use this for initialization
	void Start () {

		Debug.Log ("seleccionSuperficie = " + AmarresAEB.seleccionSuperficie.ToString ());
		Debug.Log ("seleccionSuelo = " + AmarresAEB.seleccionSuelo.ToString ());
		Debug.Log ("rozamiento = " + AmarresAEB.rozamiento.ToString ());
		Debug.Log ("masa = " + AmarresAEB.masa.ToString ());
		Debug.Log ("angulo = " + AmarresAEB.angulo.ToString ());
		Debug.Log ("angulob = " + AmarresAEB.angulob.ToString ());
		Debug.Log ("stf = " + AmarresAEB.stf.ToString ());
		Debug.Log ("ancho = " + AmarresAEB.ancho.ToString ());
		Debug.Log ("alto = " + AmarresAEB.alto.ToString ());
		
		// Restores all five inputs. The surface is set without firing CambioValorSuperficie, which
		// would reset rozamiento from the table.
		if (AmarresAEB.estasDeVuelta == true) {
			
			Debug.Log ("estasDeVuelta true");

			var dropdownSuperficie = GameObject.Find("DropboxSuperficie").GetComponent<Dropdown>();

			dropdownSuperficie.SetValueWithoutNotify(AmarresAEB.seleccionSuperficie);
			
			var textRozamiento = GameObject.Find ("InputRozamiento").GetComponent<InputField> ();
			var textMasa = GameObject.Find ("InputMasa").GetComponent<InputField> ();
			var textAngulo = GameObject.Find ("InputAngulo").GetComponent<InputField> ();
			var textAnguloB = GameObject.Find ("InputAnguloB").GetComponent<InputField> ();
			var textSTF = GameObject.Find ("InputSTF").GetComponent<InputField> ();
			
			textRozamiento.text = AmarresAEB.rozamiento.ToString();
			textMasa.text = AmarresAEB.masa.ToString();
			textAngulo.text = AmarresAEB.angulo.ToString();
			textAnguloB.text = AmarresAEB.angulob.ToString();
			textSTF.text = AmarresAEB.stf.ToString();

		} else {
			
			Debug.Log ("estasDeVuelta false");
			
			var textRozamiento = GameObject.Find ("InputRozamiento").GetComponent<InputField> ();
			var textMasa = GameObject.Find ("InputMasa").GetComponent<InputField> ();
			var textAngulo = GameObject.Find ("InputAngulo").GetComponent<InputField> ();
			var textAnguloB = GameObject.Find ("InputAnguloB").GetComponent<InputField> ();
			var textSTF = GameObject.Find ("InputSTF").GetComponent<InputField> ();
			
			// Each default goes to both the field and the static, because the calculation reads
			// only the statics; with these defaults the result works out to 1 pair.
			textRozamiento.text = 0.45f.ToString();
			AmarresAEB.rozamiento = 0.45f;
			
			textMasa.text = "1000";
			AmarresAEB.masa = 1000.0f;
			
			textAngulo.text = "70";
			AmarresAEB.angulo = 70;
			
			textAnguloB.text = "25";
			AmarresAEB.angulob = 25;
			
			textSTF.text = "5000";
			AmarresAEB.stf = 5000;
		}			
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void AbrirAyudaRozamiento (){
		SceneManager.LoadScene ("AyudaRozamientoAEB");
	}
	
	public void AbrirAyudaMasa (){
		SceneManager.LoadScene ("AyudaMasaAEB");
	}
	
	public void AbrirAyudaAngulo (){
		SceneManager.LoadScene ("AyudaAnguloAEB");
	}
	
	public void AbrirAyudaAnguloB (){
		SceneManager.LoadScene ("AyudaAngulobAEB");
	}
	
	public void AbrirAyudaLC (){
		SceneManager.LoadScene ("AyudaLCAEB");
	}
	
	public void VolverMenuAmarresFree(){
		SceneManager.LoadScene ("SeleccionAmarresFree");
	}
	
	public void VolverMenuAmarresPro(){
		SceneManager.LoadScene ("SeleccionAmarres");
	}
	
	/// <summary>
	/// Stores the load-type index and loads its icon: indices 0–7 map to AEB_00…AEB_07, and any
	/// other index leaves the current texture as it was.
	/// </summary>
	public void CambioValorTipoCarga(){
		var dropdownTipoCarga = GameObject.Find("DropboxTipoCarga");
		Debug.Log ("Selección tipo de carga: " + dropdownTipoCarga.GetComponent<Dropdown>().value);

		AmarresAEB.seleccionTipoCarga = dropdownTipoCarga.GetComponent<Dropdown>().value;

		var image = GameObject.Find("ImageAmarre").GetComponent <RawImage>();

		switch (AmarresAEB.seleccionTipoCarga) {
			
			// Líquidos clase 1-100
			
		case 0:
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_00",typeof (Texture2D));
			break;
			
			// Líquidos clase 1-200
			
		case 1:			
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_01",typeof (Texture2D));
			break;	
			
			// Líquidos clase 1-300
			
		case 2:			
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_02",typeof (Texture2D));
			break;
			
			// Líquidos clase 2, 3 y 8-100
			
		case 3:			
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_03",typeof (Texture2D));
			break;	
			
			// Líquidos clase 2, 3 y 8-200
			
		case 4:			
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_04",typeof (Texture2D));
			break;	
			
			// Líquidos clase 2, 3 y 8-300
			
		case 5:			
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_05",typeof (Texture2D));
			break;
			
			// Sólidos tipo 1

		case 6:	
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_06",typeof (Texture2D));
			break;
			
			// Sólidos tipo 2

		case 7:
			
			image.texture = (Texture)Resources.Load("iconos_cargas/AEB_07",typeof (Texture2D));
			break;				
		}	
	}
	
	/// <summary>
	/// Uses the same 0–15 friction table; the chosen value overwrites both the static and the
	/// field, and an index outside the table rewrites the field with the previous rozamiento.
	/// </summary>
	public void CambioValorSuperficie(){
		
		var dropdownSuperficie = GameObject.Find("DropboxSuperficie");
		Debug.Log ("Selección superficie: " + dropdownSuperficie.GetComponent<Dropdown>().value);

		AmarresAEB.seleccionSuperficie = dropdownSuperficie.GetComponent<Dropdown>().value;

		switch (AmarresAEB.seleccionSuperficie) {
		case 0:
			AmarresAEB.rozamiento = 0.45f;
			break;
		case 1:
			AmarresAEB.rozamiento = 0.4f;
			break;
		case 2:
			AmarresAEB.rozamiento = 0.3f;
			break;
		case 3:
			AmarresAEB.rozamiento = 0.3f;
			break;
		case 4:
			AmarresAEB.rozamiento = 0.3f;
			break;
		case 5:
			AmarresAEB.rozamiento = 0.25f;
			break;
		case 6:
			AmarresAEB.rozamiento = 0.2f;
			break;
		case 7:
			AmarresAEB.rozamiento = 0.2f;
			break;
		case 8:
			AmarresAEB.rozamiento = 0.15f;
			break;
		case 9:
			AmarresAEB.rozamiento = 0.15f;
			break;
		case 10:
			AmarresAEB.rozamiento = 0.45f;
			break;
		case 11:
			AmarresAEB.rozamiento = 0.3f;
			break;
		case 12:
			AmarresAEB.rozamiento = 0.2f;
			break;
		case 13:
			AmarresAEB.rozamiento = 0.7f;
			break;
		case 14:
			AmarresAEB.rozamiento = 0.6f;
			break;
		case 15:
			AmarresAEB.rozamiento = 0.8f;
			break;
		}

		var textRozamiento = GameObject.Find ("InputRozamiento").GetComponent<InputField> ();
		textRozamiento.text = AmarresAEB.rozamiento.ToString();
	}

	public void AbrirPantallaInstruccion(){
		SceneManager.LoadScene ("ScreenInstruccionAEB");
	}
	
	public void AbrirPantallaReducir(){
		SceneManager.LoadScene ("AyudaReducir");
	}	

	public void AbrirPantallaFichaTecnica(){
		SceneManager.LoadScene ("FichasTecnicasAEB");
	}
	
	public void FinEdicionValorRozamiento(){
		var campo = GameObject.Find ("InputRozamiento").GetComponent<InputField>();
		AmarresAEB.rozamiento = CampoNumerico.Leer(campo, AmarresAEB.rozamiento);
	}
	
	public void FinEdicionValorMasa(){
		var campo = GameObject.Find ("InputMasa").GetComponent<InputField>();
		AmarresAEB.masa = CampoNumerico.Leer(campo, AmarresAEB.masa);
	}	
	
	/// <summary>
	/// The angle is clamped into 0–90 and the field is corrected to match, e.g. 95 becomes 90 and
	/// -10 becomes 0.
	/// </summary>
	public void FinEdicionValorAngulo(){
		var campo = GameObject.Find ("InputAngulo").GetComponent<InputField>();
		AmarresAEB.angulo = CampoNumerico.Leer(campo, AmarresAEB.angulo);
		
		if (AmarresAEB.angulo > 90){
			AmarresAEB.angulo = 90;
			campo.text = "90";
		}
		
		if (AmarresAEB.angulo <= 0){
			AmarresAEB.angulo = 0;
			campo.text = "0";
		}
	}
	
	/// <summary>
	/// Applies the same clamping to the second angle, so both angles reach the calculation within
	/// 0–90.
	/// </summary>
	public void FinEdicionValorAnguloB(){
		var campo = GameObject.Find ("InputAnguloB").GetComponent<InputField>();
		AmarresAEB.angulob = CampoNumerico.Leer(campo, AmarresAEB.angulob);
		
		if (AmarresAEB.angulob > 90){
			AmarresAEB.angulob = 90;
			campo.text = "90";
		}
		
		if (AmarresAEB.angulob <= 0){
			AmarresAEB.angulob = 0;
			campo.text = "0";
		}
	}
	
	public void FinEdicionValorSTF(){
		var campo = GameObject.Find ("InputSTF").GetComponent<InputField>();
		// Empty or non-numeric text keeps the static and writes it back to the field.
		AmarresAEB.stf = CampoNumerico.Leer(campo, AmarresAEB.stf);
	}
	
	public void FinEdicionValorAncho(){
		var campo = GameObject.Find ("InputAncho").GetComponent<InputField>();
		AmarresAEB.ancho = CampoNumerico.Leer(campo, AmarresAEB.ancho);
	}
	
	public void FinEdicionValorAlto(){
		var campo = GameObject.Find ("InputAlto").GetComponent<InputField>();
		AmarresAEB.alto = CampoNumerico.Leer(campo, AmarresAEB.alto);
	}

	/// <summary>
	/// Pairs = m·9.81·(0.5 − 0.75μ) / (10·stf·(sin β(cos α + 1) + 0.75μ sin α)), since the cos(0)
	/// and sin(0) terms reduce to 1 and 0. With the defaults m=1000, μ=0.45, α=70°, β=25° and
	/// stf=5000, the numerator is 9810·0.1625=1594.1. The denominator is 50000·(0.4226·1.3420 +
	/// 0.3375·0.9397)=44215, so the result is 0.036.
	/// </summary>
	public void CalcularAmarresAEB() {

		//Transformo el ángulo de entrada de grados a radianes
		if (angulo == 0) {
			// Only an exact 0 is replaced, and the static itself changes, so both angles can stay
			// at 0.1 after this call while their fields show 0.
			angulo = 0.1f;
		}
		float anguloRadianes = angulo * Mathf.Deg2Rad;
		
		//Transformo el ángulo de entrada de grados a radianes
		if (angulob == 0) {
			angulob = 0.1f;
		}
		float angulobRadianes = angulob * Mathf.Deg2Rad;

		float bloque1, bloque2, bloque3;
		
		bloque1 = (masa * 9.81f);
		bloque2 = ( 0.5f - (0.75f * rozamiento) );
		// bloque3 is 0 when stf is 0. Float division then yields infinity or NaN instead of
		// throwing, and the clamp below catches only a negative infinity.
		bloque3 = ( (stf*10) * (Mathf.Cos (anguloRadianes) * Mathf.Sin (angulobRadianes) + Mathf.Cos (0) * Mathf.Sin (angulobRadianes) + (0.75f * rozamiento * Mathf.Sin (anguloRadianes) ) + (0.75f * rozamiento * Mathf.Sin (0) ) ));
		
		resultado = ( bloque1 * bloque2 ) / bloque3;
		// Friction above 2/3 makes bloque2 negative: no pairs are needed, so 0 is shown.
		if (resultado <= 0) resultado = 0;
		
		Debug.Log ("seleccionSuperficie = "+AmarresAEB.seleccionSuperficie.ToString ());
		Debug.Log ("seleccionSuelo = "+AmarresAEB.seleccionSuelo.ToString ());		
		Debug.Log ("rozamiento = "+AmarresAEB.rozamiento.ToString ());
		Debug.Log ("masa = "+AmarresAEB.masa.ToString ());
		Debug.Log ("angulo = "+AmarresAEB.angulo.ToString ());
		Debug.Log ("angulob = "+AmarresAEB.angulob.ToString ());
		Debug.Log ("lc = "+AmarresAEB.stf.ToString ());
		
		Debug.Log ("bloque1 (masa * 9.81f) = "+bloque1.ToString ());
		Debug.Log ("bloque2 (0.5f - 0.75f * rozamiento) = "+bloque2.ToString ());
		Debug.Log ("bloque3 ((stf * 10) * (Mathf.Cos (anguloRadianes) + Mathf.Cos (angulobRadianes) + 0.75f * rozamiento * Mathf.Sin (anguloRadianes) + 0.75f * rozamiento * Mathf.Sin (angulobRadianes))) = "+bloque3.ToString ());
		
		Debug.Log (AmarresAEB.stf.ToString ());
		Debug.Log (Mathf.Cos (anguloRadianes).ToString ());
		Debug.Log (Mathf.Sin (angulobRadianes).ToString ());
		Debug.Log (Mathf.Sin (angulobRadianes).ToString ());
		
		Debug.Log ("Resultado amarres = " + resultado);
		Debug.Log ("Resultado amarres redondeado = " + Mathf.CeilToInt(resultado));
		// Rounding up makes any fraction of a pair count as a whole pair, so 0.036 becomes 1; this
		// string is both shown and saved under resultadoAEB.
		string ra = Mathf.CeilToInt(resultado).ToString();
		
		GameObject.Find ("TextResultado").GetComponent<Text> ().text = "PARES DE AMARRES NECESARIOS: " + ra + " PARES";

		PlayerPrefs.SetString ("resultadoAEB", ra);
		
	}
	
	/// <summary>
	/// The angles are saved before the recompute, so an angle of 0 is stored as 0 rather than the
	/// 0.1 the calculation uses.
	/// </summary>
	public void ImpresionAEB (){
		
		//Guardo los datos para imprimir
		
		PlayerPrefs.SetFloat ("rozamientoAEB", AmarresAEB.rozamiento);
		PlayerPrefs.SetFloat ("masaAEB", AmarresAEB.masa);	
		PlayerPrefs.SetFloat ("anguloA1AEB", AmarresAEB.angulo);	
		PlayerPrefs.SetFloat ("anguloa2AEB", AmarresAEB.angulob);	
		PlayerPrefs.SetFloat ("LCAmarreAEB", AmarresAEB.stf);
		PlayerPrefs.SetString ("impresion", "AEB");
		
		//Calcular resultado amarres una vez más y guardarlo como un dato para imprimir
		CalcularAmarresAEB();
		
		// This must follow CalcularAmarresAEB, which refreshes the static resultado read here and
		// the resultadoAEB string, so both match the inputs saved above.
		PlayerPrefs.SetFloat ("resultadoAEB_valor", resultado);
		
		// Pasar a la siguiente pantalla
		SceneManager.LoadScene ("ImpresionAEB");
	}
}
