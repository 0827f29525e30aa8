using UnityEngine;

/// <summary>
/// Reveals the suitcase in the open wardrobe and removes this hotspot, only once.
/// </summary>
public class descubreMaleta : MonoBehaviour {
	public GameObject RoperoAbiertoMaleta;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(this.gameObject.activeSelf && !RoperoAbiertoMaleta.activeSelf)
		{
			RoperoAbiertoMaleta.SetActive(true);
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			this.gameObject.SetActive(false);
			
		}
	}
}
