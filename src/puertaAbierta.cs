using UnityEngine;

/// <summary>
/// Opens the open-door zoom once and disables this collider.
/// </summary>
public class puertaAbierta : MonoBehaviour {

	public GameObject zoomPuertaAbierta;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(!zoomPuertaAbierta.activeSelf)
		{
			zoomPuertaAbierta.SetActive(true);
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
}
