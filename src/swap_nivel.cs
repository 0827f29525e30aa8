using UnityEngine;

public class swap_nivel : MonoBehaviour {
	public GameObject nivelOrigin;
	public GameObject nivelDestination;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Destination is shown before origin is hidden; if this object sits under the origin it is
	/// deactivated last.
	/// </summary>
	void OnMouseDown()
	{
		//Prendo el nivel de destino.
		if(!nivelDestination.activeSelf)
		{
			nivelDestination.SetActive(true);
		}
		
		
		//Apago el nivel de origen. 
		if(nivelOrigin.activeSelf)
		{
			nivelOrigin.SetActive(false);
		}

		
	}
}
