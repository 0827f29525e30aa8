using UnityEngine;

/// <summary>
/// Drag-to-clean porthole: each drag frame raises the clean patch's alpha by 0.01, so about 100
/// drag frames fully clean it.
/// </summary>
public class limpiarPortilla : MonoBehaviour
{
	public GameObject itemToallaMojataSelecta;
	public GameObject itemToallaMoajada;
	public GameObject toallaParaLimpiar;
	public GameObject parchePortillaLimpia;
	
	private Vector3 offset;
	private Vector3 screenPoint;
	
	private bool portillaLimpia;
	
	private float trasparencia;

	// Use this for initialization
	void Start () 
	{
		offset = new Vector3(0f,0f,0f);
		screenPoint = new Vector3(0f,0f,0f);
		
		portillaLimpia = false;
		
		trasparencia = 0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnMouseDown()
	{
		// Skipped once clean or while a drag is already showing the towel, so a finished porthole
		// cannot be wiped again.
		if(!portillaLimpia && !toallaParaLimpiar.activeSelf)
		{
			toallaParaLimpiar.SetActive(true);
			
			//Muestro el parche.
			parchePortillaLimpia.SetActive(true);
			
			//Le seteo la transparencia actual.
			parchePortillaLimpia.GetComponent<SpriteRenderer>().color = new Vector4(1f, 1f, 1f, trasparencia);
			
			// screenPoint.z stays 0, so the towel is placed at the camera's depth along the click
			// ray.
			toallaParaLimpiar.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
			
			//Se calcula en un vector3 la distancia entre la posicion de mouse y la toalla. 
			offset = toallaParaLimpiar.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		}
	
	}
	
	void OnMouseDrag()
	{		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		// offset keeps the grab point of the object under the cursor instead of snapping its
		// origin to it.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		//Seteo la nueva posicion del objeto.
		toallaParaLimpiar.transform.position = curPosition;
		
		//Aumento el alpha del color.
		trasparencia = trasparencia + 0.01f;
	
		//Seteo el nuevo alpga.
		parchePortillaLimpia.GetComponent<SpriteRenderer>().color = new Vector4(1f, 1f, 1f, trasparencia);
		
		// Alpha keeps rising past 1 on further drag frames; the clean flag is set once it reaches
		// 1.
		if(trasparencia >= 1f)
		{
			portillaLimpia = true;
		}
	}
	
	void OnMouseUp()
	{
		//Devuelvo la toalla a su lugar original.
		toallaParaLimpiar.SetActive(false);
		
		// Only a completed wipe consumes both towel items; releasing early keeps them and the
		// alpha reached so far.
		if(portillaLimpia)//Si se limpio la portilla significa que se mojo la toalla en el baño.
		{
			itemToallaMojataSelecta.SetActive(false);
			itemToallaMoajada.SetActive(false);
			
			//Activo la portilla limpia a la puerta.
			gameObject.SetActive(true);
		}
	}
}
