using UnityEngine;

/// <summary>
/// Hides its own hotspot and shows the open DVD tray with its key, once.
/// </summary>
public class MuestraDVDPuertaAbierta : MonoBehaviour {
	public GameObject DVDPuertaAbierta, DVDPuertaAbiertaLlave;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// The collider is turned off as well, so it stays off even if the object is re-enabled
		// elsewhere.
		if(this.gameObject.activeSelf)
		{
			this.gameObject.SetActive(false);
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			
		}
		
		if (!DVDPuertaAbierta.activeSelf)
		{
			DVDPuertaAbierta.SetActive(true);
			DVDPuertaAbiertaLlave.SetActive(true);
		}
	}
}
