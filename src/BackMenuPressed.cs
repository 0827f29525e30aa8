using UnityEngine;

/// <summary>
/// On the camera: while enabled, the back key (the engine reports Android's back button as Escape)
/// takes the player from the level to the menu. A close-up disables it while open.
/// </summary>
public class BackMenuPressed : MonoBehaviour {
	public string nivelMenu;

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(nivelMenu);
		}
	}
}
