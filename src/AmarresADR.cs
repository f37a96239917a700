/*
 * Runs the ADR lashing screen. Public static fields hold the dropdown choices and the input values
 * so they survive the scene loads done by the help and menu buttons, and Start either refills the
 * UI from them or seeds defaults. The dropdown handlers turn the chosen surface into a friction
 * coefficient and the chosen load type into an icon, and the end-edit handlers parse the input
 * fields back into the statics. CalcularAmarresADR reads only those statics, so an edited field
 * counts only after its handler has run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AmarresADR : MonoBehaviour {

	/// <summary>
	/// seleccionSuperficie and seleccionTipoCarga hold dropdown indices, written by the change
	/// handlers and read back by Start when restoring.
	/// </summary>
	public static int seleccionSuperficie, seleccionSuelo, seleccionTipoCarga, valorSuperficie, valorSuelo, valorTipoCarga;
	/// <summary>
	/// rozamiento is the friction coefficient μ in the formulas, masa is multiplied by 9.81, and
	/// angulo is in degrees, kept within 0–90 by FinEdicionValorAngulo.
	/// </summary>
	public static float rozamiento, masa, angulo, stf, ancho, alto;
		
	public static bool estasDeVuelta;

	// Use this for initialization
	void Start () {

		Debug.Log ("seleccionSuperficie = " + AmarresADR.seleccionSuperficie.ToString ());
		Debug.Log ("seleccionSuelo = " + AmarresADR.seleccionSuelo.ToString ());
		Debug.Log ("rozamiento = " + AmarresADR.rozamiento.ToString ());
		Debug.Log ("masa = " + AmarresADR.masa.ToString ());
		Debug.Log ("angulo = " + AmarresADR.angulo.ToString ());
		Debug.Log ("stf = " + AmarresADR.stf.ToString ());
		Debug.Log ("ancho = " + AmarresADR.ancho.ToString ());
		Debug.Log ("alto = " + AmarresADR.alto.ToString ());

		// On return, dropdowns and fields are refilled from the statics. The surface is set without
		// firing its change handler, which would rewrite rozamiento from the table.
		if (AmarresADR.estasDeVuelta == true) {
			
			Debug.Log ("estasDeVuelta true");

				// Superficie

				var dropdownSuperficie = GameObject.Find("DropboxSuperficie").GetComponent<Dropdown>();

				dropdownSuperficie.SetValueWithoutNotify(AmarresADR.seleccionSuperficie);

				// Tipo de carga

				var dropdownTipoCarga = GameObject.Find("DropboxTipoCarga");
				Debug.Log ("Selección tipo de carga: " + dropdownTipoCarga.GetComponent<Dropdown>().value);

				// Unlike the surface, this assignment fires the dropdown's change event when the
				// index differs from the current one, so CambioValorTipoCarga runs and reloads the
				// icon for the restored type.
				dropdownTipoCarga.GetComponent<Dropdown>().value = AmarresADR.seleccionTipoCarga;

				// Valores

				var textRozamiento = GameObject.Find ("InputRozamiento").GetComponent<InputField> ();
				var textMasa = GameObject.Find ("InputMasa").GetComponent<InputField> ();
				var textAngulo = GameObject.Find ("InputAngulo").GetComponent<InputField> ();

				textRozamiento.text = AmarresADR.rozamiento.ToString();
				textMasa.text = AmarresADR.masa.ToString();
				textAngulo.text = AmarresADR.angulo.ToString();

		} else {
			
			Debug.Log ("estasDeVuelta false");
			
				var textRozamiento = GameObject.Find ("InputRozamiento").GetComponent<InputField> ();
				var textMasa = GameObject.Find ("InputMasa").GetComponent<InputField> ();
				var textAngulo = GameObject.Find ("InputAngulo").GetComponent<InputField> ();

				// Each default goes to both the field and the static, because the calculation
				// reads only the static; 0.45 is also the value for surface index 0 in
				// CambioValorSuperficie.
				textRozamiento.text = 0.45f.ToString();
				AmarresADR.rozamiento = 0.45f;

				textMasa.text = "1000";
				AmarresADR.masa = 1000.0f;

				textAngulo.text = "70";
				AmarresADR.angulo = 70;
			
		}			
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void AbrirAyudaRozamiento (){
		SceneManager.LoadScene ("AyudaRozamientoADR");
	}
	
	public void AbrirAyudaMasa (){
		SceneManager.LoadScene ("AyudaMasaADR");
	}
	
	public void AbrirAyudaAngulo (){
		SceneManager.LoadScene ("AyudaAnguloADR");
	}

	public void VolverMenuAmarresFree(){
		SceneManager.LoadScene ("SeleccionAmarresFree");
	}
	
	public void VolverMenuAmarresPro(){
		SceneManager.LoadScene ("SeleccionAmarresPro");
	}

	/// <summary>
	/// Stores the load-type index and loads its icon from Resources: indices 0–4 map to
	/// ADR_00…ADR_04, and any other index leaves the current texture unchanged.
	/// </summary>
	public void CambioValorTipoCarga(){
		var dropdownTipoCarga = GameObject.Find("DropboxTipoCarga");
		Debug.Log ("Selección tipo de carga: " + dropdownTipoCarga.GetComponent<Dropdown>().value);

		AmarresADR.seleccionTipoCarga = dropdownTipoCarga.GetComponent<Dropdown>().value;

		var image = GameObject.Find("ImageAmarre").GetComponent <RawImage>();

		switch (AmarresADR.seleccionTipoCarga) {
		
			// Líquidos clase 1-100
			
		case 0:
				
			image.texture = (Texture)Resources.Load("iconos_cargas/ADR_00",typeof (Texture2D));
			break;
				
			// Líquidos clase 1-200
						
		case 1:			

			image.texture = (Texture)Resources.Load("iconos_cargas/ADR_01",typeof (Texture2D));
			break;	
				
			// Líquidos clase 1-300

		case 2:			

			image.texture = (Texture)Resources.Load("iconos_cargas/ADR_02",typeof (Texture2D));
			break;
						
		// Líquidos clase 2, 3 y 8-100
			
		case 3:			

			image.texture = (Texture)Resources.Load("iconos_cargas/ADR_03",typeof (Texture2D));
			break;	
			
		// Líquidos clase 2, 3 y 8-200
			
		case 4:			

			image.texture = (Texture)Resources.Load("iconos_cargas/ADR_04",typeof (Texture2D));
			break;
		}	
	}

	/// <summary>
	/// Looks up the friction for surface indices 0–15 and writes it to both the static and the
	/// field, replacing whatever the user typed. An index outside the table keeps the previous
	/// rozamiento but still rewrites the field from it.
	/// </summary>
	public void CambioValorSuperficie(){
	
		var dropdownSuperficie = GameObject.Find("DropboxSuperficie");
		Debug.Log ("Selección superficie: " + dropdownSuperficie.GetComponent<Dropdown>().value);

		AmarresADR.seleccionSuperficie = dropdownSuperficie.GetComponent<Dropdown>().value;

		switch (AmarresADR.seleccionSuperficie) {
		case 0:
			AmarresADR.rozamiento = 0.45f;
			break;
		case 1:
			AmarresADR.rozamiento = 0.4f;
			break;
		case 2:
			AmarresADR.rozamiento = 0.3f;
			break;
		case 3:
			AmarresADR.rozamiento = 0.3f;
			break;
		case 4:
			AmarresADR.rozamiento = 0.3f;
			break;
		case 5:
			AmarresADR.rozamiento = 0.25f;
			break;
		case 6:
			AmarresADR.rozamiento = 0.2f;
			break;
		case 7:
			AmarresADR.rozamiento = 0.2f;
			break;
		case 8:
			AmarresADR.rozamiento = 0.15f;
			break;
		case 9:
			AmarresADR.rozamiento = 0.15f;
			break;
		case 10:
			AmarresADR.rozamiento = 0.45f;
			break;
		case 11:
			AmarresADR.rozamiento = 0.3f;
			break;
		case 12:
			AmarresADR.rozamiento = 0.2f;
			break;
		case 13:
			AmarresADR.rozamiento = 0.7f;
			break;
		case 14:
			AmarresADR.rozamiento = 0.6f;
			break;
		case 15:
			AmarresADR.rozamiento = 0.8f;
			break;
		}

		var textRozamiento = GameObject.Find ("InputRozamiento").GetComponent<InputField> ();
		textRozamiento.text = AmarresADR.rozamiento.ToString();
	}

	public void AbrirPantallaInstruccion(){
		SceneManager.LoadScene ("ScreenInstruccionADR");
	}

	public void AbrirPantallaFichaTecnica(){
		SceneManager.LoadScene ("FichasTecnicasADR");
	}
	
	public void FinEdicionValorRozamiento(){
		var campo = GameObject.Find ("InputRozamiento").GetComponent<InputField>();
		// Empty or non-numeric text keeps the static and writes it back to the field. Parsing
		// uses the device culture, as the default and the restore write it.
		AmarresADR.rozamiento = CampoNumerico.Leer(campo, AmarresADR.rozamiento);
	}
	
	public void FinEdicionValorMasa(){
		var campo = GameObject.Find ("InputMasa").GetComponent<InputField>();
		AmarresADR.masa = CampoNumerico.Leer(campo, AmarresADR.masa);
	}	
	
	/// <summary>
	/// After parsing, the angle is clamped into 0–90 and the field is corrected to match, e.g. 120
	/// becomes 90 and -5 becomes 0.
	/// </summary>
	public void FinEdicionValorAngulo(){
		var campo = GameObject.Find ("InputAngulo").GetComponent<InputField>();
		AmarresADR.angulo = CampoNumerico.Leer(campo, AmarresADR.angulo);

		if (AmarresADR.angulo > 90){
			AmarresADR.angulo = 90;
			campo.text = "90";
		}
		
		if (AmarresADR.angulo <= 0){
			AmarresADR.angulo = 0;
			campo.text = "0";
		}
	}

	/// <summary>
	/// Each force is (k − 0.75μ)·m·9.81 divided by 2(cos α + 0.75μ sin α) and by 10, with k = 0.5,
	/// 0.8 and 1. With the defaults μ=0.45, m=1000 and α=70°: 0.75μ=0.3375, the divisor is
	/// 2(0.3420+0.3171)=1.3183, and the results are 120.92, 344.16 and 492.98.
	/// </summary>
	public void CalcularAmarresADR(){

		//Transformo el ángulo de entrada de grados a radianes
		if (angulo == 0) {
			// Only an exact 0 is replaced, and the static itself is changed, so after this call
			// angulo stays 0.1 while the field still shows 0.
			angulo = 0.1f;
		}
		float anguloRadianes = angulo * Mathf.Deg2Rad;
		
		Debug.Log ("rozamiento = " + rozamiento);
		Debug.Log ("masa = " + masa);
		Debug.Log ("angulo alfa = " + angulo);

		float bloque1, bloque2, bloque3, bloque12, resultado_amarres_long, resultado_amarres_sin, resultado_amarres_trans;
		// A block goes negative once 0.75μ exceeds its constant: bloque1 does for μ above 2/3, as
		// with the 0.7 and 0.8 surfaces.
		bloque1 = ((0.5f - (rozamiento * 0.75f * 1) ) * masa * 9.81f);
		bloque2 = ((0.8f - (rozamiento * 0.75f * 1) ) * masa * 9.81f);
		bloque3 = ((1f - (rozamiento * 0.75f * 1) ) * masa * 9.81f);
		
		Debug.Log ("bloque1 = " + bloque1);
		Debug.Log ("bloque2 = " + bloque2);
		bloque12 = 2 * (Mathf.Cos (anguloRadianes) + (0.75f * rozamiento * Mathf.Sin (anguloRadianes)));
		Debug.Log ("bloque3 = " + bloque3);
		
		// Dividing by 10 converts newtons to decanewtons.
		resultado_amarres_trans = (bloque1 / bloque12) / 10;
		resultado_amarres_long = (bloque2 / bloque12) / 10;
		resultado_amarres_sin = (bloque3 / bloque12) / 10;


		// redondeo igual a 0 daN si el resultado es negativo
		if (resultado_amarres_trans <= 0) {
			// With μ=0.8, the first result uses 0.5−0.6 and is clamped to 0, while the second uses
			// 0.8−0.6 and stays positive.
			resultado_amarres_trans = 0;
		}

		if (resultado_amarres_long <= 0) {
			resultado_amarres_long = 0;
		}

		if (resultado_amarres_sin <= 0) {
			resultado_amarres_sin = 0;
		}
					
		Debug.Log ("Resultado amarres trans = " + resultado_amarres_trans);
		Debug.Log ("Resultado amarres trans redondeado = " + Mathf.CeilToInt(resultado_amarres_trans));
		// CeilToInt rounds up, so any fraction of a daN counts as a whole one: 120.92 is shown as
		// 121, 344.16 as 345 and 492.98 as 493.
		string ra_t = Mathf.CeilToInt(resultado_amarres_trans).ToString();

		Debug.Log ("Resultado amarres long = " + resultado_amarres_long);
		Debug.Log ("Resultado amarres long redondeado = " + Mathf.CeilToInt(resultado_amarres_long));
		string ra_l = Mathf.CeilToInt(resultado_amarres_long).ToString();

		Debug.Log ("Resultado amarres long = " + resultado_amarres_sin);
		Debug.Log ("Resultado amarres long redondeado = " + Mathf.CeilToInt(resultado_amarres_sin));
		string ra_s = Mathf.CeilToInt(resultado_amarres_sin).ToString();

		// Labels are paired across: ra_t comes from the 0.5 factor and ra_l from the 0.8 factor.
		GameObject.Find ("TextResultado").GetComponent<Text> ().text = "Con bloqueo longitudinal: " + ra_t + " daN*";
		GameObject.Find ("TextResultadoLong").GetComponent<Text> ().text = "Con bloqueo transversal: " + ra_l + " daN*";
		GameObject.Find ("TextResultadoSin").GetComponent<Text> ().text = "Sin bloqueo: " + ra_s + " daN*";
	}	
}
