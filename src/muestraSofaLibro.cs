using UnityEngine;

/// <summary>
/// Opens the sofa book zoom and removes this hotspot for good.
/// </summary>
public class muestraSofaLibro : MonoBehaviour {
	public GameObject zoomSofaLibro;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if (!zoomSofaLibro.activeSelf)
				{
					zoomSofaLibro.SetActive(true);
				}
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		this.gameObject.SetActive(false);
	}


}
