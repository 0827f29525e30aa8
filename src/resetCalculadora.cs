using UnityEngine;

//Arregla los botones al ser precionado.
public class resetCalculadora : MonoBehaviour {
	public manageBotonCalculadora[] managersBotones;
	
	public GameObject[] numero1;
	public GameObject[] numero2;
	public GameObject[] numero3;
	public GameObject[] numero4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		//Reseteo los botones.
		for (int i = 0; i < managersBotones.Length; i++)
		{
			// Clears the typed code through the lit keys before hiding every digit in the four
			// display slots.
			managersBotones [i].resetBoton ();
		}
		
		// Each slot array is cleared in full since any digit index may be showing.
		for (int i = 0; i < numero1.Length; i++)
		{
			numero1 [i].SetActive (false);
		}
		
		for (int i = 0; i < numero2.Length; i++)
		{
			numero2 [i].SetActive (false);
		}
		
		for (int i = 0; i < numero3.Length; i++)
		{
			numero3 [i].SetActive (false);
		}
		
		for (int i = 0; i < numero4.Length; i++)
		{
			numero4 [i].SetActive (false);
		}
	}
}
