using UnityEngine;

/// <summary>
/// Hides the towel-covered hammer-head patch once the plain patch has been removed.
/// </summary>
public class enableCabezaMartilloConToalla : MonoBehaviour {


	public GameObject parcheCabezaMartillo, parcheCabezaMartilloToalla;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!parcheCabezaMartillo.activeSelf && parcheCabezaMartilloToalla.activeSelf)
		{
			parcheCabezaMartilloToalla.SetActive(false); 
		}
	}
}
