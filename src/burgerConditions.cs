/*
 * Each frame, reads which of three ingredient objects in burgerthings are active and writes a code
 * for that combination into gameplay. This object's name picks the target: Plate 1 to 3 write
 * burgerNum slots 0 to 2, and Plate 4 to 6 write hotdogNum slots 0 to 2. Any other name writes
 * nothing. The checks run in order, so a later match overwrites an earlier one.
 */
using UnityEngine;

public class burgerConditions : MonoBehaviour {

	public GameObject[] burgerthings;
	public GamePlay gameplay;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Renaming a plate object in the scene silently stops its updates.
		if(gameObject.name == "Plate 1")
		{
// Burger codes: element 0 alone gives 1, elements 0 and 2 give 2, elements 0 and 1 give 3, and all
// three give 4. If element 0 is inactive, nothing is written and the slot keeps its last value.
// When element 0 is active, burgerthings needs at least three entries.
if(burgerthings[0].activeSelf == true)
{
  gameplay.burgerNum[0] = 1;
}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true)
			{
				gameplay.burgerNum[0] = 3;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.burgerNum[0] = 2;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.burgerNum[0] = 4;
			}
		}
		if(gameObject.name == "Plate 2")
		{
			if(burgerthings[0].activeSelf == true)
			{
				gameplay.burgerNum[1] = 1;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true)
			{
				gameplay.burgerNum[1] = 3;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.burgerNum[1] = 2;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.burgerNum[1] = 4;
			}
		}
		if(gameObject.name == "Plate 3")
		{
			if(burgerthings[0].activeSelf == true)
			{
				gameplay.burgerNum[2] = 1;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true)
			{
				gameplay.burgerNum[2] = 3;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.burgerNum[2] = 2;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.burgerNum[2] = 4;
			}
		}



		///Hot dogs

		if(gameObject.name == "Plate 4")
		{
			// Hot dog codes: element 0 alone gives 1, elements 0 and 1 give 2, and elements 0 and
			// 2 give 3. With all three active, the last check wins and the result is 3.
			if(burgerthings[0].activeSelf == true)
			{
				gameplay.hotdogNum[0] = 1;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true)
			{
				gameplay.hotdogNum[0] = 2;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.hotdogNum[0] = 3;
			}
		}
		if(gameObject.name == "Plate 5")
		{
			if(burgerthings[0].activeSelf == true)
			{
				gameplay.hotdogNum[1] = 1;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true)
			{
				gameplay.hotdogNum[1] = 2;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.hotdogNum[1] = 3;
			}
		}
		if(gameObject.name == "Plate 6")
		{
			if(burgerthings[0].activeSelf == true)
			{
				gameplay.hotdogNum[2] = 1;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[1].activeSelf == true)
			{
				gameplay.hotdogNum[2] = 2;
			}
			if(burgerthings[0].activeSelf == true && burgerthings[2].activeSelf == true)
			{
				gameplay.hotdogNum[2] = 3;
			}
		}
	}
}
