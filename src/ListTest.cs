/*
 * Fills a vertical layout group with one Text row per load-sheet title and lets a search field
 * narrow the rows. Start builds the title list and then the rows. CambioTexto rebuilds the full
 * list, keeps the titles that contain the search text ignoring case, destroys the old rows and
 * creates new ones. The opciones list is the state these steps share, and each search replaces it.
 * The remaining methods load one fixed PDF into the viewer or switch scenes.
 */
using Paroxe.PdfRenderer;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ListTest : MonoBehaviour
{

    /// <summary>
    /// Viewer that ClicButton2 loads its fixed PDF into.
    /// </summary>
    public PDFViewer m_Viewer;

    public PDFAsset m_PDFAsset;

    /// <summary>
    /// Parent of the rows; RemoveItems destroys every child it has, so it should hold nothing but
    /// rows.
    /// </summary>
    public VerticalLayoutGroup verticalLayoutGroup;
    /// <summary>
    /// Must carry a Text component on its root, since RellenarLista sets the text of what
    /// GetComponent&lt;Text&gt; returns.
    /// </summary>
    public GameObject ObjectPrefab;

    /// <summary>
    /// Read only by CambioTexto as the filter text.
    /// </summary>
    public InputField textoBusqueda;

    /// <summary>
    /// Titles currently shown; it starts empty, Start fills it, and CambioTexto replaces it with
    /// the filtered subset.
    /// </summary>
    List<string> opciones = new List<string>();

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("Iniciando...");

        // The list must be filled before the rows are built, or RellenarLista would create
        // nothing.
        InicializarLista();
        RellenarLista();
    }

    /// <summary>
    /// Appends one row per entry without removing existing rows, so a refresh needs RemoveItems
    /// first, as CambioTexto does.
    /// </summary>
    public void RellenarLista()
    {
        // Cogemos el elemento que va a contener todos los valores, el componente rect transform,
        // con este componente indicamos la posición del contenedor en el padre.
        RectTransform contentObject = verticalLayoutGroup.GetComponent<RectTransform>();

        // Recorremos la lista de opciones
        for (int i = 0; i < opciones.Count; i++)
        {
            Debug.Log("paso... " + i);

            // Creamos el objeto que almacenará 
            // Como lo creamos en tiempo de ejecución, tenemos que pasarle el objeto prefab 
            Text elemento = Instantiate(ObjectPrefab).GetComponent<Text>();
            Debug.Log("elemento = " + opciones[i]);


            // Establecemos el elemento como un hijo del gameObject
            elemento.transform.SetParent(contentObject.transform);

            // Para cada opción coloca en texto correspondiente
            elemento.text = opciones[i];

        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void RemoveItems(){

        Debug.Log("verticalLayoutGroup hijos" +verticalLayoutGroup.transform.childCount);
        // Destroy only takes effect at the end of the frame, so childCount stays the same during
        // the loop and every index reaches a live child.
        for (int i = 0; i<verticalLayoutGroup.transform.childCount; i++){
            Destroy(verticalLayoutGroup.transform.GetChild(i).gameObject);
        }
    }

    public void CambioTexto(){
        List<string> copiaOpciones = new List<string>();
        copiaOpciones.Clear();
        // InicializarLista appends, so the old contents are cleared first to keep titles from
        // being duplicated.
        opciones.Clear();

        InicializarLista();

        Debug.Log("TextoBusqueda = "+ textoBusqueda.text);
        for (int i=0; i<opciones.Count; i++ ){
            // Case-insensitive substring match: searching "tubo" keeps entries 005, 017, 018 and
            // 019, and an empty search keeps all 40, because any string contains the empty string.
            if (opciones[i].ToLower().Contains(textoBusqueda.text.ToLower())){
                Debug.Log("Busco "+ textoBusqueda.text + " en "+opciones[i]);
                copiaOpciones.Add(opciones[i]); 
            }else{
                Debug.Log(textoBusqueda.text +" no está en "+opciones[i]);
            }
        }

        Debug.Log("Elementos de copia = "+ copiaOpciones.Count);
        
        opciones.Clear();

        // From here opciones holds only the matches until the next search rebuilds the full list.
        opciones = new List<string>(copiaOpciones);

        for (int i=0; i<opciones.Count; i++ ){
            Debug.Log("opciones["+i+"] = "+opciones[i]);
        }

        // Old rows are removed before the new ones are added, though destroyed rows stay in the
        // hierarchy until the frame ends.
        RemoveItems();
        RellenarLista();

    }

    /// <summary>
    /// Appends 40 fixed titles; each begins with a 17-character code such as FGV-ME-001-GVA-VI, the
    /// part ListTest2 cuts off and uses as the PDF file name.
    /// </summary>
    public void InicializarLista()
    {

        opciones.Add("FGV-ME-001-GVA-VI ME-Metal Transporte de bobinas sobre pallet en vertical");
        opciones.Add("FGV-ME-002-GVA-VI ME-Metal Transporte de bobinas sobre cuna.Amarre directo, con o sin bloqueo");
        opciones.Add("FGV-ME-003-GVA-VI ME-Metal Transporte de fleje de acero sobre caballete inclinado");
        opciones.Add("FGV-ME-004-GVA-VI ME-Metal Paquetes de perfiles de acero");
        opciones.Add("FGV-ME-005-GVA-VI ME-Metal Transporte de paquetes de tubo fino.Amarre en bucle");
        opciones.Add("FGV-ME-006-GVA-VI ME-Metal Transporte de varilla en sentido longitudinal");
        opciones.Add("FGV-ME-007-GVA-VI ME-Metal Paquetes de ferralla 6,5 m");
        opciones.Add("FGV-ME-008-GVA-VI ME-Metal Rollos de alambrón en sentido transversal");
        opciones.Add("FGV-ME-009-GVA-VI ME-Metal Rollos de alambrón en sentido longitudinal");
        opciones.Add("FGV-ME-010-GVA-VI ME-Metal Rollos de alambrón paletizado en sentido vertical");
        opciones.Add("FGV-GR-011-GVA-VI GR-Graneles sólidos Transporte de chatarra en bañera");
        opciones.Add("FGV-GR-012-GVA-VI GR-Graneles sólidos Contenedores llenos de productos metálicos");
        opciones.Add("FGV-ME-013-GVA-VI ME-Metal Pallets de chapas metálicas.Camión completo");
        opciones.Add("FGV-ME-014-GVA-VI ME-Metal Pallets de lingotes");
        opciones.Add("FGV-ME-015-GVA-VI ME-Metal Planchas en pirámide");
        opciones.Add("FGV-ME-016-GVA-VI ME-Metal Paquetes de cátodos en camión");
        opciones.Add("FGV-ME-017-GVA-VI ME-Metal Tubo en atados.Varias capas");
        opciones.Add("FGV-ME-018-GVA-VI ME-Metal Tubo suelto 12 m");
        opciones.Add("FGV-ME-019-GVA-VI ME-Metal Tubo suelto sobre cunas");
        opciones.Add("FGV-ME-020-GVA-VI ME-Metal Viga de gran tamaño");
        opciones.Add("FGV-PA-021-GVA-VI PA-Papel Transporte de octavines");
        opciones.Add("FGV-VI-022-GVA-VI VI-Vidrio Caballetes de vidrio fijados a camión");
        opciones.Add("FGV-CO-023-GVA-VI CO-Construcción Transporte de láminas o tablas de piedra natural");
        opciones.Add("FGV-CO-024-GVA-VI CO-Construcción Prefabricado de hormigón en caballete");
        opciones.Add("FGV-CG-025-GVA-VI CG-Carga General  33 pallets europeos");
        opciones.Add("FGV-CG-026-GVA-VI CG-Carga General Ficha genérica vehículo EN12642XL");
        opciones.Add("FGV-FR-027-GVA-VI FR-Refrigerado/Congelado Pallets en frigo EN 12642XL con espacios");
        opciones.Add("FGV-GR-028-GVA-VI GR-Graneles solidos Carga a granel en bañera");
        opciones.Add("FGV-CG-029-GVA-VI CG-Carga General Camión completo de big bags");
        opciones.Add("FGV-CG-030-GVA-VI CG-Carga General Transporte de pallets de sacos");
        opciones.Add("FGV-CO-031-GVA-VI CO-Construcción Pallets de ladrillos");
        opciones.Add("FGV-LI-032-GVA-VI LI-Líquidos Transporte de IBCs");
        opciones.Add("FGV-LI-033-GVA-VI LI-Líquidos Pallets de garrafas.Camión completo");
        opciones.Add("FGV-EO-034-GVA-VI EO-Eólicos Transporte de aros eólicos");
        opciones.Add("FGV-LI-035-GVA-VI LI-Líquidos Transporte de bidones paletizados");
        opciones.Add("FGV-MD-036-GVA-VI MD-Madera Transporte de troncos 2,4m / 5 tramos en semirremolque");
        opciones.Add("FGV-MD-037-GVA-VI MD-Madera Transporte de troncos en tren de carretera");
        opciones.Add("FGV-PA-038-GVA-VI PA-Papel Bobinas de papel espiga");
        opciones.Add("FGV-PA-039-GVA-VI PA-Papel Bobinas de papel colocadas en sentido longitudinal");
        opciones.Add("FGV-VE-040-GVA-VI VE-Vehículos Transporte de vehículos en portacoches");

    }

    public void ClicButton2()
    {

        Debug.Log("Pulsado 2...");

        // Requires a Button on this same object; it is used only for its name in the log.
        Button boton2 = gameObject.GetComponent<Button>();

        Debug.Log("Botón... " + boton2.name);

        // Loads the same file whichever row or button was pressed.
        m_Viewer.LoadDocumentFromStreamingAssets("Test", "FGV-ME-016-GVA-VI.pdf");

    }

    public void Cerrar()
    {

        // Cargar escena
        SceneManager.LoadScene("MenuPrincipal");
    }

    public void AbrirCompartirFicha()
    {

        // Cargar escena
        SceneManager.LoadScene("PDF_Ficha");
    }



}
