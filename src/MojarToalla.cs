/*
 * Combines two selected items into a wet towel. On the first frame both selections are active, it
 * shows the wet towel's collider and stored icon, hides the towel and bottle items, and plays
 * itemSound.
 */
using UnityEngine;

public class MojarToalla : MonoBehaviour {
	public GameObject toallaSelect, botellaSelect, itemToalla, itemBotella, toallaMojadaCollider, toallaMojadaStored;
	private bool toallaMojada;
	public AudioSource itemSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!toallaMojada && toallaSelect.activeSelf && botellaSelect.activeSelf)
		{
			if(!toallaMojadaCollider.activeSelf)
			{
				toallaMojadaCollider.SetActive(true);
			}
			if(!toallaMojadaStored.activeSelf)
			{
				toallaMojadaStored.SetActive(true);
			}
			if(itemToalla.activeSelf)
			{
				itemToalla.SetActive(false);
			}
			if(itemBotella.activeSelf)
			{
				itemBotella.SetActive(false);
			}
			// Setting the flag makes this a one-time event, so the sound does not replay on later
			// frames while both selections stay active.
			toallaMojada = true;
			itemSound.Play();
		}
	
	}
}
