using UnityEngine;

/// <summary>
/// Clicking the cushion reveals the book hotspot and removes the cushion for good.
/// </summary>
public class SofaCojinClick : MonoBehaviour {

	public GameObject libroCollider;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUpAsButton()
	{
		if(this.gameObject.activeSelf)
		{
			if(!libroCollider.activeSelf)
			{
				libroCollider.SetActive(true);
			}
			// Collider is disabled before deactivation so a later reactivation does not bring the
			// click back.
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			this.gameObject.SetActive(false);
			
		}
	}
}
