/*
 * Each frame, compares the four static digits written by manageKeybutton with correctKey. On a
 * match it closes zoomOut, disables every key button's collider and opens zoomIn.
 */
using UnityEngine;

public class controllerBagKey : MonoBehaviour {

	public static int button1Value, button2Value, button3Value, button4Value;
	public string correctKey;
	public GameObject zoomOut, zoomIn;
	public GameObject[] keyButtons;



	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// The digits are joined as text, so values 1, 0, 4, 2 give "1042"; correctKey must be
		// written the same way, with no separators.
		if(correctKey.Equals(string.Empty + button1Value + button2Value + button3Value + button4Value))
		{
			zoomOut.SetActive(false);
			for(int i = 0; i < keyButtons.Length; i++)
			{
				keyButtons[i].GetComponent<BoxCollider2D>().enabled = false;
			}
			zoomIn.SetActive(true);
		}
	
	}
}
