using UnityEngine;

/// <summary>
/// Opens the suitcase lock zoom once and removes this hotspot.
/// </summary>
public class zoomMaletaLlave : MonoBehaviour {

	public GameObject zoomBagKey;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown()
	{
		if(this.gameObject.activeSelf && !zoomBagKey.activeSelf)
		{
			zoomBagKey.SetActive(true);
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			this.gameObject.SetActive(false);
			
		}
	}
}
