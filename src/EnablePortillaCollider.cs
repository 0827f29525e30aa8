/*
 * Polled every frame: shows the porthole hotspot once the wet-towel item is selected. It shows the
 * card-door hotspot once the clean-porthole zoom is open and the card collider is present.
 */
using UnityEngine;

public class EnablePortillaCollider : MonoBehaviour {

	public GameObject itemToallaMojataSelecta, portillaCollider, itemTarjetaCollider, zoomPortillaLimpia, PuertaTarjetaCollider;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(itemToallaMojataSelecta.activeSelf)
		{
			portillaCollider.SetActive(true);
		}

		if(zoomPortillaLimpia.activeSelf && itemTarjetaCollider.activeSelf && !PuertaTarjetaCollider.activeSelf)
		{
			PuertaTarjetaCollider.SetActive(true);
		}
	
	}
}
