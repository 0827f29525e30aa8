/*
 * One digit wheel of a four-digit lock. Each click moves numberShown through 0..numbers.Length,
 * wrapping to 0. The next Update shows the matching digit object and writes the value into the
 * controllerBagKey static slot chosen by keyButtonNumber.
 */
using UnityEngine;

public class manageKeybutton : MonoBehaviour {

	public GameObject[] numbers;
	public int keyButtonNumber;
	/// <summary>
	/// 0 means no digit is shown; a value k shows numbers[k-1].
	/// </summary>
	private int numberShown;
	private bool numberChanged;

	// Use this for initialization
	void Start () {

		resetBoton ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if(numberChanged)
		{
			numberChanged = false;
			// Trace with three digit objects: 1 shows numbers[0], 2 shows numbers[1] and hides
			// numbers[0], 3 shows numbers[2], and wrapping to 0 hides numbers[2]. This relies on
			// each click moving only one step.
			if(numberShown == 0)
			{
				numbers[numbers.Length - 1].SetActive(false);
			}
			else
			{
				numbers[numberShown - 1].SetActive(true);
				if(numberShown > 1)
				{
					numbers[numberShown - 2].SetActive(false);
				}
			}
			updateController();
		}
	
	}




	void OnMouseUpAsButton()
	{
		numberShown++;
		// Wraps past the last digit object back to 0 instead of indexing out of range.
		if(numberShown > numbers.Length)
		{
			numberShown = 0;
		}
		numberChanged = true;
	}

	private void updateController()
	{
		// A keyButtonNumber outside 1 to 4 matches no case, so nothing is written.
		switch (keyButtonNumber)
		{
		case 1:
		{
			controllerBagKey.button1Value = numberShown;
			break;
		}
		case 2:
		{
			controllerBagKey.button2Value = numberShown;
			break;
		}
		case 3:
		{
			controllerBagKey.button3Value = numberShown;
			break;
		}
		case 4:
		{
			controllerBagKey.button4Value = numberShown;
			break;
		}
		
		}
	}

	/// <summary>
	/// Public so a reset control can call it: it hides every digit, sets the value to 0, re-enables
	/// the click collider and writes 0 to the controller.
	/// </summary>
	public void resetBoton()
	{
		for(int i = 0; i < numbers.Length; i++)
		{
			numbers[i].SetActive(false);
		}
		numberShown = 0;
		numberChanged = false;
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
		updateController();
	}
}
