using UnityEngine;

/// <summary>
/// Shows the turned suitcase; the collider goes off so repeat clicks do nothing, but the object
/// stays visible.
/// </summary>
public class girarMaleta : MonoBehaviour {

	public GameObject maletaGirada;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(this.gameObject.activeSelf && !maletaGirada.activeSelf)
		{
			maletaGirada.SetActive(true);
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

		}
	}

}
