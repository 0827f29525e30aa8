using UnityEngine;

/// <summary>
/// Toggles an item between unselected and selected; selecting also opens its zoom.
/// </summary>
public class managePapel : MonoBehaviour {

	public GameObject itemInactive, itemActive, itemZoom;


	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{

		
		// If neither state object is active, a click does nothing.
		if(itemInactive.activeSelf)
		{
			itemInactive.SetActive(false);
			itemActive.SetActive(true);
			itemZoom.SetActive(true);
		}
		
		
		else if(itemActive.activeSelf)
		{
			itemInactive.SetActive(true);
			itemActive.SetActive(false);
			itemZoom.SetActive(false);
		}

	}
}
