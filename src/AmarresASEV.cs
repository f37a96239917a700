using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Screen that computes how many lashing straps stop a load from tipping or sliding. Inputs live in
/// static fields so they survive scene loads, for example a trip to a help screen and back.
/// </summary>
public class AmarresASEV : MonoBehaviour {

	//Esta es la lista seleccionada de la superficie del suelo
	public static int seleccionSuperficie = 0;

	//Esta es la lista del suelo seleccionado del suelo 
	public static int seleccionSuelo = 0;

	//Esta es la lista del tipo de carga seleccionado 
	public static int seleccionTipoCarga = 0;

	public static int valorSuperficie = 0;
	public static int valorSuelo = 0;
	public static int valorTipoCarga = 0;
	
	/// <summary>
	/// These mirror the input fields. The FinEdicion handlers keep them in step, and Start writes
	/// them back into the fields when returning to this scene.
	/// </summary>
	public static float rozamiento = 0;
	public static float masa = 0;
	public static float angulo = 0;
	public static float stf = 0;
	public static float lc = 0;
	public static float ancho = 0;
	public static float alto = 0;
	public static float largo = 0;
	
	/// <summary>
	/// When true, Start restores the stored inputs instead of loading the defaults. The flag is
	/// only read here, so whatever sets it must do so before this scene loads.
	/// </summary>
	public static bool estasDeVuelta = false;
	
	//Variables resultado
	public static float as_resultado = 0;
	public static float asev_resultado = 0;
	public static float ased_resultado = 0;
	public static float asevl_resultado_Cx1 = 0;
	public static float asevl_resultado_Cx2 = 0;
	public static float  asedl_resultado = 0;
	public static float  asedt_resultado = 0;
	public static float asevt1_resultado = 0;
	public static float asevt2_resultado = 0;
	public static float asevl_resultado = 0;

	void Start ()
	{
		Debug.Log("seleccionSuperficie = " + seleccionSuperficie);
		Debug.Log("seleccionSuelo = " + seleccionSuelo);
		Debug.Log("rozamiento = " + rozamiento);
		Debug.Log("masa = " + masa);
		Debug.Log("angulo = " + angulo);
		Debug.Log("stf = " + stf);
		Debug.Log("lc = " + lc);
		Debug.Log("ancho = " + ancho);
		Debug.Log("alto = " + alto);
		Debug.Log("largo = " + largo);
		
		// Restore path. The surface dropdown gets its stored index back, but the load type
		// dropdown does not.
		if (estasDeVuelta == true)
		{		
			Debug.Log("estasDeVuelta true");
			
			GameObject dropboxSuperficie = GameObject.Find("DropboxSuperficie");
			dropboxSuperficie.GetComponent<Dropdown>().SetValueWithoutNotify(seleccionSuperficie);
			
			GameObject inputRozamiento = GameObject.Find("InputRozamiento");
			inputRozamiento.GetComponent<InputField>().text = rozamiento + "";

			GameObject inputMasa = GameObject.Find("InputMasa");
			inputMasa.GetComponent<InputField>().text = masa + "";

			GameObject inputAngulo = GameObject.Find("InputAngulo");
			inputAngulo.GetComponent<InputField>().text = angulo + "";

			GameObject inputSTF = GameObject.Find("InputSTF");
			inputSTF.GetComponent<InputField>().text = stf + "";

			GameObject inputLC = GameObject.Find("InputLC");
			inputLC.GetComponent<InputField>().text = lc + "";

			GameObject inputAncho = GameObject.Find("InputAncho");
			inputAncho.GetComponent<InputField>().text = ancho + "";

			GameObject inputAlto = GameObject.Find("InputAlto");
			inputAlto.GetComponent<InputField>().text = alto + "";

			GameObject inputLargo = GameObject.Find("InputLargo");
			inputLargo.GetComponent<InputField>().text = largo + "";
		}
		else
		{					
			Debug.Log("estasDeVuelta false");
		
			GameObject inputRozamiento = GameObject.Find("InputRozamiento");
			// Default inputs: friction 0.45, 1000 kg, 70°, STF 500, LC 2500, 1×1×1. With these,
			// CalcularAmarresASEV recommends 2 straps, all of them driven by longitudinal sliding.
			inputRozamiento.GetComponent<InputField>().text = 0.45f.ToString();
			rozamiento = 0.45f;
			Debug.Log("rozamiento_else_despues = " + inputRozamiento.GetComponent<InputField>().text);
			
			GameObject inputMasa = GameObject.Find("InputMasa");
			inputMasa.GetComponent<InputField>().text = "1000";
			masa = 1000;

			GameObject inputAngulo = GameObject.Find("InputAngulo");
			inputAngulo.GetComponent<InputField>().text = "70";
			angulo = 70;	

			GameObject inputSTF = GameObject.Find("InputSTF");
			inputSTF.GetComponent<InputField>().text = "500";
			stf = 500;	
			
			GameObject inputLC = GameObject.Find("InputLC");
			inputLC.GetComponent<InputField>().text = "2500";	
			lc = 2500;	
			
			GameObject inputAncho = GameObject.Find("InputAncho");
			inputAncho.GetComponent<InputField>().text = "1";
			ancho = 1;
			
			GameObject inputAlto = GameObject.Find("InputAlto");
			inputAlto.GetComponent<InputField>().text = "1";	
			alto = 1;
			
			GameObject inputLargo = GameObject.Find("InputLargo");
			inputLargo.GetComponent<InputField>().text = "1";	
			largo = 1;
		}
		
		
	}

	// Update is called once per frame
	void Update () 
	{

	}
	
	//Botón para ir a la pantalla de AYUDA ROZAMIENTO
	public void AbrirAyudaRozamiento()
	{
		SceneManager.LoadScene("AyudaRozamientoASEV");
	}

	//Botón para ir a la pantalla de AYUDA MASA
	public void AbrirAyudaMasa()
	{
		SceneManager.LoadScene("AyudaMasaASEV");
	}
	
	//Botón para ir a la pantalla de AYUDA DIMENSIONES
	public void AbrirAyudaDimensionesASEV()
	{
		SceneManager.LoadScene("AyudaDimensionesASEV");
	}
	
	//Botón para ir a la pantalla de AYUDA ANGULO
	public void AbrirAyudaAngulo()
	{
		SceneManager.LoadScene("AyudaAnguloASEV");
	}
	
	//Botón para ir a la pantalla de AYUDA STF
	public void AbrirAyudaSTF()
	{
		SceneManager.LoadScene("AyudaSTFASEV");
	}
	
	//Botón para ir a la pantalla de AYUDA LC
	public void AbrirAyudaLC()
	{
		SceneManager.LoadScene("AyudaLCASEV");
	}
	
	//Botón para regresar al menú principal de amarres FREE
	public void VolverMenuAmarresFree()
	{
		SceneManager.LoadScene("SeleccionAmarresFree");
	}
	
	//Botón para regresar al menú principal de amarres PRO
	public void VolverMenuAmarresPro()
	{
		SceneManager.LoadScene("SeleccionAmarresPro");
	}
	
	//Cambio del tipo de carga e imagen del amarre
	public void CambioValorTipoCarga() 
	{
		GameObject dropboxTipoCarga = GameObject.Find("DropboxTipoCarga");
		Debug.Log("Selección tipo de carga: " + dropboxTipoCarga.GetComponent<Dropdown>().value);
		seleccionTipoCarga = dropboxTipoCarga.GetComponent<Dropdown>().value;
		RawImage imageAmarre = GameObject.Find("ImageAmarre").GetComponent<RawImage>();
		
		// An index outside 0..7 matches no case and leaves the current image in place.
		switch(seleccionTipoCarga)
		{
			case 0:
				imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_00") as Texture2D;
				break;
			case 1:
				imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_01") as Texture2D;
				break;
			case 2:
				imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_02") as Texture2D;
				break;
			case 3:
			    imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_03") as Texture2D;
				break;
			case 4:
			    imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_04") as Texture2D;
				break;
			case 5:
			    imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_05") as Texture2D;
				break;
			case 6:
			    imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_06") as Texture2D;
				break;
			case 7:
			    imageAmarre.texture = Resources.Load("iconos_cargas/ASEV_07") as Texture2D;
				break;
		}
	}
	
	public void CambioValorSuperficie() 
	{
		GameObject  dropboxSuperficie = GameObject.Find("DropboxSuperficie");
		Debug.Log("Selección superficie: " + dropboxSuperficie.GetComponent<Dropdown>().value);
		seleccionSuperficie = dropboxSuperficie.GetComponent<Dropdown>().value;
		
		// Maps the surface index to a friction coefficient and writes it back into the friction
		// field. An index outside 0..15 keeps the previous value. The user can still type over it
		// afterwards.
		switch(seleccionSuperficie)
		{
			case 0: //Asfalto
				rozamiento = 0.45f;
				break;
			case 1: //Discontinuidades de asfalto
				rozamiento = 0.40f;
				break;
			case 2: //Adoquinado
				rozamiento = 0.3f;
				break;
			case 3: //Asfalto congelado
				rozamiento = 0.3f;				
				break;
			case 4: //Canales hielo
				rozamiento = 0.3f;				
				break;
			case 5: //Firme deformado
				rozamiento = 0.25f;				
				break;
			case 6: //Hielo compacto
				rozamiento = 0.20f;	
				break;	
			case 7: //Hielo en la superficie
				rozamiento = 0.20f;			
				break;
			case 8: //Manchas de barro
				rozamiento = 0.15f;	
				break;
			case 9: //Nieve
				rozamiento = 0.15f;	
				break;
			case 10: //Sin asfalto
				rozamiento = 0.45f;	
				break;
			case 11: //Superficie mojada
				rozamiento = 0.30f;	
				break;
			case 12: //Superficie oleosa
				rozamiento = 0.20f;	
				break;
			case 13: //Madera - Madera
				rozamiento = 0.7f;	
				break;
			case 14: //Madera - Contrachapado
				rozamiento = 0.6f;	
				break;
			case 15: //Contrachapado - Contrachapado
				rozamiento = 0.8f;	
				break;
		}
		
		GameObject inputRozamiento = GameObject.Find("InputRozamiento");
		inputRozamiento.GetComponent<InputField>().text = rozamiento.ToString();
	}
	
	//Botón para ir a la pantalla de INSTRUCCIONES
	public void AbrirPantallaInstruccion()
	{
		SceneManager.LoadScene("ScreenInstruccionASEV");
	}

	//Botón para ir a la pantalla de REDUCIR o AMPLIAR
	public void AbrirPantallaReducir()
	{
		SceneManager.LoadScene("AyudaReducir");
	}	
	
	//Botón para ir a la pantalla de FICHAS TÉCNICAS
	public void AbrirPantallaFichaTecnica()
	{
		SceneManager.LoadScene("FichasTecnicasASEV");
	}
	
	public void FinEdicionValorRozamiento()
	{		
		GameObject inputRozamiento = GameObject.Find("InputRozamiento");
		Debug.Log("Esto es lo que hay en el campo rozamiento = " + inputRozamiento.GetComponent<InputField>().text);
        // Empty or non-numeric text keeps rozamiento and writes its last value back to the
        // field.
        rozamiento = CampoNumerico.Leer(inputRozamiento.GetComponent<InputField>(), rozamiento);
        Debug.Log("Y Esto es lo que hay en la variable rozamiento = " + rozamiento);
	}
	
	public void FinEdicionValorMasa()
	{		
		GameObject inputMasa = GameObject.Find("InputMasa");
		masa = CampoNumerico.Leer(inputMasa.GetComponent<InputField>(), masa);
	}
	
	public void FinEdicionValorAngulo()
	{		
		GameObject inputAngulo = GameObject.Find("InputAngulo");
		angulo = CampoNumerico.Leer(inputAngulo.GetComponent<InputField>(), angulo);
		
		// The angle is held to 0..90 degrees, so its sine is never negative in the formulas.
		if(angulo > 90)
		{
			angulo = 90;
			inputAngulo.GetComponent<InputField>().text = "90";
		}
		if(angulo <= 0)
		{
			angulo = 0;
			inputAngulo.GetComponent<InputField>().text = "0";
		}
	}
	
	public void FinEdicionValorSTF()
	{	
		GameObject inputSTF = GameObject.Find("InputSTF");
		stf = CampoNumerico.Leer(inputSTF.GetComponent<InputField>(), stf);
	}
	
	public void FinEdicionValorLC()
	{
		GameObject inputSTF = GameObject.Find("InputSTF");
		stf = CampoNumerico.Leer(inputSTF.GetComponent<InputField>(), stf);		
		
		GameObject inputLC = GameObject.Find("InputLC");
		
		
		// LC is forced between 2·STF and 10·STF. With STF 500, an LC of 6000 becomes 5000 and one
		// of 800 becomes 1000. The upper bound is applied first, so the lower bound wins if the
		// two ever cross. STF is re-read here so the limits use the current field text.
		if((CampoNumerico.Leer(inputLC.GetComponent<InputField>(), lc)) >= (10 * stf))
		{
			inputLC.GetComponent<InputField>().text = (10 * stf) + "";
		}
		
		if((float.Parse(inputLC.GetComponent<InputField>().text)) <= (2 * stf))
		{
			inputLC.GetComponent<InputField>().text = (2 * stf) + "";
		}
		
		lc = CampoNumerico.Leer(inputLC.GetComponent<InputField>(), lc);
	}
	
	public void FinEdicionValorAncho()
	{		
		GameObject inputAncho = GameObject.Find("InputAncho");
		ancho = CampoNumerico.Leer(inputAncho.GetComponent<InputField>(), ancho);
	}

	public void FinEdicionValorAlto()
	{		
		GameObject inputAlto = GameObject.Find("InputAlto");
		alto = CampoNumerico.Leer(inputAlto.GetComponent<InputField>(), alto);
	}
	
	public void FinEdicionValorLargo()
	{		
		GameObject inputLargo = GameObject.Find("InputLargo");
		largo = CampoNumerico.Leer(inputLargo.GetComponent<InputField>(), largo);
	}


//FUNCIÓN PRINCIPAL DE CÁLCULO--------------------------------------------------------------------------------
	public void CalcularAmarresASEV()
	{		
		//Comprobación de que el ángulo no puede ser cerp porque se rompe la división
		//Como pasa en la fórmula del ASEV en uno de los bloques tengo que dejar el ángulo o igual a cero, o distinto de cero ANTES de pasarlo a RADIANES
		if(angulo == 0)
		{
			// Turns an angle of 0 into 0.1 before the radian conversion, so sin(a) is not zero and
			// the divisions stay finite. This also overwrites the stored angle, so the field value
			// and the printed angle can differ after a calculation.
			angulo = 0.1f;
			
		}


		float bloque1_ASEVT1 = 0;
		float bloque2_ASEVT1 = 0;
		float bloque3_ASEVT1 = 0;

		float bloque1_ASEVT2 = 0;
		float bloque2_ASEVT2 = 0;
		float bloque3_ASEVT2 = 0;
		
		float bloque1_ASEVL = 0;
		float bloque2_ASEVL = 0;
		
		float bloque1_ASEDL = 0;
		float bloque2_ASEDL = 0;
		float bloque3_ASEDL = 0;
		
		float bloque1_ASEDT = 0;
		float bloque2_ASEDT = 0;
		float bloque3_ASEDT = 0;
		
		//Conversión de grados a radianes
		float anguloRadianes = angulo * Mathf.Deg2Rad;
		
//FÓRMULA DE LA FUERZA NECESARIA PARA EVITAR EL VUELCO EN SENTIDO TRANSVERSAL/LONGITUDINAL------------------------------------
		Debug.Log("Estos son los valores para ASEVL:");
		Debug.Log("masa = " + masa);
		Debug.Log("stf = " + stf);
		Debug.Log("LC = " + lc);
		Debug.Log("angulo a = " + anguloRadianes);
		Debug.Log("sen(a) = " + Mathf.Sin(anguloRadianes));
		Debug.Log("Rozamiento = " + rozamiento);
		Debug.Log("stf = " + stf);
		Debug.Log("alto = " + alto);
		Debug.Log("largo = " + largo);
		Debug.Log("ancho = " + ancho);

		//FORMULA PARA RESOLUCIÓN --> ASEVTI = (m * g * 1.1) / ((2 * (STF * 10)) * Math.sen(anguloRadianes)) * (0.5 * (alto / ancho) - 1)
		
		//PRIMER BLOQUE (m * g * 1.1)
		bloque1_ASEVT1 = masa * 9.81f * 1.1f;		
		Debug.Log("Bloque1 ASVET1 = " + bloque1_ASEVT1);
		
		//SEGUNDO BLOQUE 2 * (STF * 10) * Math.sen(anguloRadianes)
		bloque2_ASEVT1 = 2 * (stf * 10) * Mathf.Sin(anguloRadianes);
		Debug.Log("Bloque2 ASEVT1 = " + bloque2_ASEVT1);
		
		//TERCER BLOQUE (0.5 * (alto / ancho) - 1)
		bloque3_ASEVT1 = 0.5f * (alto / ancho) - 1;
		Debug.Log("Bloque3 ASEVT1 = " + bloque3_ASEVT1);
		
		//CÁLCULO TERMINAL.
		asevt1_resultado = bloque1_ASEVT1 /  bloque2_ASEVT1 * bloque3_ASEVT1;
		Debug.Log("Resultado ASEVT1 = " + asevt1_resultado);
		
		//FORMULA PARA RESOLUCIÓN --> ASEVT2 = (m * g * 1.1) / ((2 * (LC/2 * 10)) * Math.sen(anguloRadianes)) * (0.6 * (alto / ancho) - 1)
		
		//PRIMER BLOQUE (m * g * 1.1)
		bloque1_ASEVT2 = masa * 9.81f * 1.1f;		
		Debug.Log("Bloque1 ASVET2 = " + bloque1_ASEVT2);
		
		//SEGUNDO BLOQUE 2 * (LC/2 * 10) * Math.sen(anguloRadianes)
		bloque2_ASEVT2 = 2 * (lc / 2 * 10) * Mathf.Sin(anguloRadianes);
		Debug.Log("Bloque2 ASEVT2 = " + bloque2_ASEVT2);
		
		//TERCER BLOQUE (0.6 * (alto / ancho) - 1)
		bloque3_ASEVT2 = 0.6f * (alto / ancho) - 1;
		Debug.Log("Bloque3 ASEVT2 = " + bloque3_ASEVT2);
		
		//CÁLCULO TERMINAL.
		asevt2_resultado = bloque1_ASEVT2 /  bloque2_ASEVT2 * bloque3_ASEVT2;
		Debug.Log("Resultado ASEVT2 = " + asevt2_resultado);
		
		//FORMULA PARA RESOLUCIÓN --> ASEVL = (m * g * (0.8 * alto - 1 * largo)) / (2 * (STF * 10) * Math.sen(anguloRadianes) * largo) * 1.25
		
		//PRIMER BLOQUE (m * g * (0.8 * alto - 1 * largo))
		bloque1_ASEVL = masa * 9.81f * (0.8f * alto - 1 * largo);
		Debug.Log("Bloque1 ASEVL = " + bloque1_ASEVL);
		
		//SEGUNDO BLOQUE (2 * (STF * 10) * Math.sen(anguloRadianes)) * largo
		bloque2_ASEVL = 2 * (stf * 10) * Mathf.Sin(anguloRadianes) * largo;
		Debug.Log("Bloque2 ASEVL = " + bloque2_ASEVL);
		
		//CÁLCULO TERMINAL.
		asevl_resultado = bloque1_ASEVL / bloque2_ASEVL * 1.25f;	
		Debug.Log("Resultado ASEVL = " + asevl_resultado);
	
		
		//COMPROBAMOS CUAL ES LA ASEV MÁS GRANDE. Esta es la que primero se comprueba
		asev_resultado = asevl_resultado;
		
		//Si el anterior es menor que el que van a la derecha se lo coge
		if(asev_resultado <= asevt1_resultado)
		{
			asev_resultado = asevt1_resultado;
		}
		
		//Si el anterior es menor que el que van a la derecha se lo coge
		if(asev_resultado <= asevt2_resultado)
		{
			asev_resultado = asevt2_resultado;
		}

		//En caso de que sea menor que cero se queda en cero
		if(asev_resultado <= 0)
		{
			// Negative counts become 0, so the display never shows a negative number of straps.
			asev_resultado = 0;
		}
		
		// CeilToInt rounds up, so any fraction of a strap counts as a whole one. For example,
		// 1.015 becomes 2.
		string cintasAsev = Mathf.CeilToInt(asev_resultado) + "";
        GameObject resultadoASEV = GameObject.Find("TextResultadoASEVL");
        resultadoASEV.GetComponent<Text>().text = "EVITAR VUELCO TRANSV./LONG.:                 " + cintasAsev + " CINTAS";

//FÓRMULA PARA LA FUERZA NECESARIA PARA EVITAR EL DESLIZAMIENTO EN SENTIDO LONGITUDINAL/TRANSVERSAL-----------------------------		
		//FORMULA PARA RESOLUCIÓN --> ASEDL = (cx-roz*cz)*(m*g)/(2*rozamiento*sen(a)*(STF*10)) 
		
		//Valor adicional que se usa para LA FÓMULA (cx-roz*cz) --> Se le resta el rozamiento al Cx.
		//El Cx es el peso ELEGIDO por la COMISIÓN DE TRVASPORTE. 0,8.
		//El Cz es el peso TEÓRICO que debería llevar una carga. Se coge por defecto el rozamiento.
		//Si rozamiento = 0,5 -> es lo mismo que decir que el peso del elemento de la carga ES EL MISMO que el peso de la posición de carga.
		
		bloque1_ASEDL = 0.8f - rozamiento * 1;
		Debug.Log("Bloque1 ASEDL (cx-roz*cz)= " + bloque1_ASEDL);
		
		//PRIMER BLOQUE --> (m*g)
		bloque2_ASEDL = masa * 9.81f;
		Debug.Log("Bloque2 ASEDL (m * g)= " + bloque2_ASEDL);
		
		//SEGUNDO BLOQUE --> (2 * rozamiento) * Mathf.Sin(anguloRadianes) * (stf * 10) con comprobación de que no sea 0.
		if(angulo == 0)
		{
			angulo = 0.1f;
			
		}
		
		// Friction appears in the denominator as well, so a friction of 0 makes this zero and the
		// division unbounded.
		bloque3_ASEDL = 2 * rozamiento * Mathf.Sin(anguloRadianes) * (stf * 10);
		Debug.Log("Bloque3 ASEDL (2 * rozamiento) * Mathf.Sin(anguloRadianes) * (stf * 10) = " + bloque3_ASEDL);
		
		//CÁLCULO TERMINAL.
		asedl_resultado = bloque1_ASEDL * bloque2_ASEDL / bloque3_ASEDL * 1.25f; //Giro de eje 
		
		if(asedl_resultado <= 0)
		{
			asedl_resultado = 0;
		}

//FÓRMULA PARA LA FUERZA NECESARIA PARA EVITAR EL DESLIZAMIENTO EN SENTIDO TRANSVERSAL/LONGITUDINAL----------------------------
		//FORMULA PARA RESOLUCIÓN --> ASEDT = (0.5-rozamiento*1)*(m*9.81)/(2*rozamiento*Mathf.Sin(anguloRadianes)*(stf*10))*1.1
		
		//PRIMER BLOQUE --> (0.5 - roz * 1)
		bloque1_ASEDT = 0.5f - rozamiento * 1;
		
		//SEGUNDO BLOQUE --> (m*9.81)
		bloque2_ASEDT = masa * 9.81f;
		Debug.Log("Bloque2 ASEDT (m*9.81)= " + bloque2_ASEDT);
		
		//TERCER BLOQUE --> 2 * rozamiento * Mathf.Sin(anguloRadianes)*(stf*10) con comprobación de que no sea 0.
		if(angulo == 0)
		{
			angulo = 0.1f;
			
		}
		
		bloque3_ASEDT = 2 * rozamiento * Mathf.Sin(anguloRadianes)*(stf*10);
		
		//CÁLCULO TERMINAL.
		asedt_resultado = bloque1_ASEDT * bloque2_ASEDT /  bloque3_ASEDT * 1.1f; //Giro de eje  
		
		if(asedt_resultado <= 0)
		{
			asedt_resultado = 0;
		}

//COMPROBAR QUE AMARRES ASED ES EL MÁS GRANDE DE LOS DOS------------------------------------------------	
		ased_resultado = asedl_resultado;
		
		//Si el anterior es menor que el que van a la derecha se lo coge
		if(ased_resultado <= asedt_resultado)
		{
			ased_resultado = asedt_resultado;
		}
		
		Debug.Log("Resultado amarres ASEDL = " + ased_resultado);
		Debug.Log("Resultado amarres ASEDL redondeado = " + Mathf.CeilToInt(ased_resultado));
				
		Debug.Log("Resultado amarres ASEDT = " + asedt_resultado);
		Debug.Log("Resultado amarres ASEDT redondeado = " + Mathf.CeilToInt(asedt_resultado));
				
		string cintasAsed = Mathf.CeilToInt(ased_resultado) + "";
		GameObject resultadoASED = GameObject.Find("TextResultadoASED");
		resultadoASED.GetComponent<Text>().text = "EVITAR DESLIZAMIENTO LONG./TRANSV.:  " + cintasAsed + " CINTAS";
		
		
		//Compruebo cual es el amarre que suma número de cintas mayor	
		as_resultado = ased_resultado; //ASED
		
		
		//Si el anterior es menor que el que van a la derecha se lo coge
		if(as_resultado <= asev_resultado)		
		{	
			as_resultado = asev_resultado;
		}
		
		GameObject resultadoAS = GameObject.Find("TextResultadoAS");
		resultadoAS.GetComponent<Text>().text = "RECOMENDADO: " + Mathf.CeilToInt(as_resultado) + " amarres";
		
		// Only the rounded recommendation is stored here. ImpresionAS stores the unrounded results
		// separately.
		PlayerPrefs.SetString("resultadoAS", Mathf.CeilToInt(as_resultado).ToString());
	}


	//Botón para ir a la pantalla de INICIO
	public void Salir()
	{
		SceneManager.LoadScene("SeleccionAmarres");
	}
	
	
	//Función para la impresión de resultados
	public void ImpresionAS()
	{
		// Inputs are saved before the recalculation. An angle of 0 is therefore stored as 0, even
		// though the calculation then runs with 0.1.
		PlayerPrefs.SetFloat("rozamientoAS", rozamiento);
		PlayerPrefs.SetFloat("masaAS", masa);
		PlayerPrefs.SetFloat("anguloA1AS", angulo);
		PlayerPrefs.SetFloat("STF", stf);
		PlayerPrefs.SetFloat("LC", lc);
		
		//Dimensiones del objeto
		PlayerPrefs.SetFloat("alto", alto);
		PlayerPrefs.SetFloat("ancho", ancho);
		PlayerPrefs.SetFloat("largo", largo);
		
		// Marks which calculation the print scene should lay out.
		PlayerPrefs.SetString("impresion", "AS");
		
		// Recomputes so the saved results match the saved inputs, even if the user never pressed
		// Calculate. This call also updates the result texts on this screen.
		CalcularAmarresASEV();
		
		//Resultado 
		PlayerPrefs.SetFloat("as_resultado", as_resultado);
		PlayerPrefs.SetFloat("asev_resultado", asev_resultado);
		PlayerPrefs.SetFloat("ased_resultado", ased_resultado);
		PlayerPrefs.SetFloat("asedl_resultado", asedl_resultado);
		PlayerPrefs.SetFloat("asedt_resultado", asedt_resultado);
		PlayerPrefs.SetFloat("asevl_resultado", asevl_resultado);
		PlayerPrefs.SetFloat("asevt1_resultado", asevt1_resultado);
		PlayerPrefs.SetFloat("asevt2_resultado", asevt2_resultado);
		
		
		// The PlayerPrefs values above must all be set before this load, because the print scene
		// reads them from there.
		SceneManager.LoadScene("ImpresionAS");		
	}


}
