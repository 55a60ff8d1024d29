/*
 * Lets UI items in a cooking game be dragged with the pointer and reports what they are dropped on
 * to a shared GamePlay object. A drag lifts the item up to the "Panel" ancestor, follows the
 * mouse, and then snaps back to its old parent and position when released. While it moves, 2D
 * trigger contacts are sorted by the item's own name and the other collider's name into GamePlay
 * calls such as cooking, plating, sauce, delivery and dustbin. Plates carry a temporary "tempPlate
 * N" name during a drag, so the trigger code can tell a dragged plate from a resting one.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class DragObject:MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IPointerEnterHandler
{
	/// <summary>
	/// Receives every game-state call made here; this class only works out which call and which
	/// indices from object names.
	/// </summary>
	public GamePlay gameplay;
	/// <summary>
	/// Parent at drag start, restored in OnEndDrag so the item goes back into its original layout
	/// slot.
	/// </summary>
	private Transform returnToParent;
	/// <summary>
	/// World position at drag start; the item is snapped back here on release, and it is also
	/// passed to most GamePlay calls.
	/// </summary>
	private Vector3 initialposit;
	public GameObject shadows;
	/// <summary>
	/// Original plate names, one slot per plate: "Plate 1" in slot 0 up to "Plate 6" in slot 5. A
	/// slot is filled in OnBeginDrag and read back in OnEndDrag.
	/// </summary>
	string[] tempname = new string[6];
	void Start ()
	{
		
	}
	void Update ()
	{
	
	}

	void OnEnable()
	{
	}

	/// <summary>
	/// Saves where the item came from, hides its shadow, and lifts it out of nested containers.
	/// Sauces are tipped and plates are renamed for the length of the drag.
	/// </summary>
	public void OnBeginDrag(PointerEventData evendata)
	{
		Debug.Log("beginDrag");
		returnToParent = this.transform.parent;
		initialposit = transform.position;
		if(shadows != null)
		{
			shadows.gameObject.SetActive(false);
		}
		// Climbs one parent per pass until the direct parent is named "Panel", so the dragged item
		// is no longer clipped or laid out by inner containers.
		while(transform.parent.name != "Panel")
		transform.SetParent(transform.parent.parent);

		// Turns the sauce bottles 90 degrees while they are held; OnEndDrag applies the matching
		// -90.
		if(gameObject.name == "red_sauce" || gameObject.name == "yellow_sauce" )
				gameObject.GetComponent<RectTransform>().Rotate(0, 0, 90);
		
		// The "tempPlate N" name keeps other items' trigger handlers, which look for "Plate N",
		// from treating a plate in motion as a drop target. It also selects the deliverthings and
		// dustbin branches in this object's own OnTriggerEnter2D.
		if(gameObject.name == "Plate 1")
		{
				tempname[0] = "Plate 1";
				gameObject.name = "tempPlate 1";

		}

		if(gameObject.name == "Plate 2")
		{
			tempname[1] = "Plate 2";
			gameObject.name = "tempPlate 2";
			
		}

		if(gameObject.name == "Plate 3")
		{
			tempname[2] = "Plate 3";
			gameObject.name = "tempPlate 3";
			
		}
			
		if(gameObject.name == "Plate 4")
		{
			tempname[3] = "Plate 4";
			gameObject.name = "tempPlate 4";
			

		}

		if(gameObject.name == "Plate 5")
		{
			tempname[4] = "Plate 5";
			gameObject.name = "tempPlate 5";
			
		}
			
		if(gameObject.name == "Plate 6")
		{
			tempname[5] = "Plate 6";
			gameObject.name = "tempPlate 6";
			
		}
	}
	
	/// <summary>
	/// Undoes everything OnBeginDrag did, in a fixed order: parent, rotation, shadow, position,
	/// name. The item always returns home, even when a drop has been handled.
	/// </summary>
	public void OnEndDrag(PointerEventData evendata)
	{
		Debug.Log("endDrag");
		// SetParent keeps the world position, so the position reset below is still needed to move
		// the item back.
		transform.SetParent(returnToParent);

		if(gameObject.name == "red_sauce" || gameObject.name == "yellow_sauce" )
			gameObject.GetComponent<RectTransform>().Rotate(new Vector3(0, 0, -90));

		// The shadow comes back only if the item is still active, because a GamePlay call made
		// during the drag may have turned it off.
		if(shadows != null && gameObject.activeSelf)
		{
			shadows.gameObject.SetActive(true);
		}
		transform.position = initialposit;

		// Each check matches only the name set in OnBeginDrag, so the slot it reads has already
		// been filled. For example, "tempPlate 3" is given back tempname[2], which is "Plate 3".
		if(gameObject.name == "tempPlate 1")
			gameObject.name = tempname[0];
		
		if(gameObject.name == "tempPlate 2")
			gameObject.name = tempname[1];
		
		if(gameObject.name == "tempPlate 3")
			gameObject.name = tempname[2];
		
		if(gameObject.name == "tempPlate 4")
			gameObject.name = tempname[3];
		
		if(gameObject.name == "tempPlate 5")
			gameObject.name = tempname[4];
		
		if(gameObject.name == "tempPlate 6")
			gameObject.name = tempname[5];
			
	}
	
	/// <summary>
	/// Moves the item to follow the mouse. Setting z to 100 places the converted point 100 world
	/// units in front of the main camera instead of on its near plane.
	/// </summary>
	public void OnDrag(PointerEventData evendata)
	{
		Debug.Log("Drag");
		Vector3 temp = Input.mousePosition;
		temp.z = 100f;
		transform.position = Camera.main.ScreenToWorldPoint(temp);


		
	}


	public void OnPointerEnter(PointerEventData evendata)
	{

	}


	/// <summary>
	/// Sends each contact to a helper chosen by this object's name. Pan patties pass their own
	/// index and 10 in the side-pan slot; side-pan patties pass 10 and their own index. Burger pans
	/// start burning with 0–2 and hotdog pans with 3–5, while hotdog() is given 0–2.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		// A patty entering its own pan (1 patty with pan 1) starts burning it. burger() is still
		// called for the same contact, in case the other collider is a plate or side pan.
		if(gameObject.name == "1 patty 2")
		{	
			if(other.gameObject.name == "pan 1")
			{
				gameplay.StartBurgerBurn(0);
			}
			burger(0,10,other);
		}

		if(gameObject.name == "2 patty 2")
		{
			if(other.gameObject.name == "pan 2")
			{
				gameplay.StartBurgerBurn(1);
			}
			burger(1, 10, other);
		}
		
		if(gameObject.name == "3 patty 2")
		{
			if(other.gameObject.name == "pan 3")
			{
				gameplay.StartBurgerBurn(2);
			}
			burger(2, 10, other);
		}

		if(gameObject.name == "4 hotdog_patty 2")
		{
			if(other.gameObject.name == "pan 4")
			{
				gameplay.StartHotdogBurn(3);
			}
			hotdog(0, 10, other);
		}

		if(gameObject.name == "5 hotdog_patty 2")
		{
			if(other.gameObject.name == "pan 5")
			{
				gameplay.StartHotdogBurn(4);
			}
			hotdog(1, 10, other);
		}
		
		if(gameObject.name == "6 hotdog_patty 2")
		{	
			if(other.gameObject.name == "pan 6")
			{
				gameplay.StartHotdogBurn(5);
			}
			hotdog(2, 10, other);
		}

		// 3 and 4 tell GamePlay which topping it is: leaf or tomato here, red or yellow below for
		// the sauces.
		if(gameObject.name == "Leaf")
		{
			tomatoLeafColide(3,other);
		}

		if(gameObject.name == "tomato")
		{
			tomatoLeafColide(4,other);
		}

		if(gameObject.name == "sidepanpatty 2 (1)")
		{
			burger(10, 0, other);
		}

		if(gameObject.name == "sidepanpatty 2 (2)")
		{
			burger(10, 1, other);
		}

		if(gameObject.name == "sidepanpatty 2 (3)")
		{
			burger(10, 2, other);
		}

		if(gameObject.name == "sidepanhotdog_patty 2 (1)")
		{
			hotdog(10, 0, other);
		}

		if(gameObject.name == "sidepanhotdog_patty 2 (2)")
		{
			hotdog(10, 1, other);
		}

		if(gameObject.name == "sidepanhotdog_patty 2 (3)")
		{
			hotdog(10, 2, other);
		}

		if(gameObject.name == "red_sauce")
		{
			saucecollide(3,other);
		}

		if(gameObject.name == "yellow_sauce")
		{
			saucecollide(4,other);
		}

		// Only matches while a plate is being dragged, because of the rename in OnBeginDrag. The
		// plate index is zero-based, from 0 to 5.
		if(gameObject.name == "tempPlate 1")
		{
			deliverthings(0, other);
		}

		if(gameObject.name == "tempPlate 2")
		{
			deliverthings(1, other);
		}

		if(gameObject.name == "tempPlate 3")
		{
			deliverthings(2, other);
		}

		if(gameObject.name == "tempPlate 4")
		{
			deliverthings(3, other);
		}

		if(gameObject.name == "tempPlate 5")
		{
			deliverthings(4, other);
		}

		if(gameObject.name == "tempPlate 6")
		{
			deliverthings(5, other);
		}

		// First argument is the bubble position: drinks 4, coffee 5, chips 9, popcorn 10. The
		// second runs 0 to 13 across all fourteen items in the order they are listed.
		if(gameObject.name == "drink1")
		{
			Debug.Log ("chips 1");
			deliverotherthings(4, 0, other);
		}
		
		if(gameObject.name == "drink1 (1)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(4, 1, other);
		}

		if(gameObject.name == "drink1 (2)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(4, 2, other);
		}

		if(gameObject.name == "coffee_cup (1)")
		{
			Debug.Log ("chips 1");		
			deliverotherthings(5, 3, other);
		}
		
		if(gameObject.name == "coffee_cup (2)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(5, 4, other);
		}

		if(gameObject.name == "coffee_cup (3)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(5, 5, other);
		}

		if(gameObject.name == "chips 1")
		{
			Debug.Log ("chips 1");
			deliverotherthings(9, 6, other);
		}

		if(gameObject.name == "chips 2")
		{
			deliverotherthings(9, 7, other);
		}

		if(gameObject.name == "PopCorn (0)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(10, 8, other);
		}

		if(gameObject.name == "PopCorn (1)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(10, 9, other);
		}

		if(gameObject.name == "PopCorn (2)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(10, 10, other);
		}

		if(gameObject.name == "PopCorn (3)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(10, 11, other);
		}

		if(gameObject.name == "PopCorn (4)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(10, 12, other);
		}

		if(gameObject.name == "PopCorn (5)")
		{
			Debug.Log ("chips 1");
			deliverotherthings(10, 13, other);
		}

		// A drop on the dustbin uses one-based numbers (1–6) for both plates and "N patty 3"
		// items, unlike the zero-based plate indices used for delivery above.
		if(other.gameObject.name == "DustBinImage")
		{
			if(gameObject.name == "tempPlate 1")
			{
				gameplay.DustbinPlates(1);
			}
			if(gameObject.name == "tempPlate 2")
			{
				gameplay.DustbinPlates(2);
			}
			if(gameObject.name == "tempPlate 3")
			{
				gameplay.DustbinPlates(3);
			}
			if(gameObject.name == "tempPlate 4")
			{
				gameplay.DustbinPlates(4);
			}
			if(gameObject.name == "tempPlate 5")
			{
				gameplay.DustbinPlates(5);
			}
			if(gameObject.name == "tempPlate 6")
			{
				gameplay.DustbinPlates(6);
			}
			if(gameObject.name == "1 patty 3")
			{
				gameplay.dustbiunPatty(1, initialposit);
			}
			if(gameObject.name == "2 patty 3")
			{
				gameplay.dustbiunPatty(2, initialposit);
			}
			if(gameObject.name == "3 patty 3")
			{
				gameplay.dustbiunPatty(3, initialposit);
			}
			if(gameObject.name == "1 hotdog_patty 3")
			{
				gameplay.dustbiunPatty(4, initialposit);
			}
			if(gameObject.name == "2 hotdog_patty 3")
			{
				gameplay.dustbiunPatty(5, initialposit);
			}
			if(gameObject.name == "3 hotdog_patty 3")
			{
				gameplay.dustbiunPatty(6, initialposit);
			}
		}
	}

	/// <summary>
	/// Stops the burning begun in OnTriggerEnter2D when a patty leaves its matching pan, using the
	/// same index for each pan.
	/// </summary>
	void OnTriggerExit2D(Collider2D other)
	{
		if(gameObject.name == "1 patty 2" && other.gameObject.name == "pan 1" )
		{
			gameplay.StopBurgerBurn(0);
		}
		if(gameObject.name == "2 patty 2" && other.gameObject.name == "pan 2")
		{
			gameplay.StopBurgerBurn(1);
		}
		if(gameObject.name == "3 patty 2" && other.gameObject.name == "pan 3")
		{
			gameplay.StopBurgerBurn(2);
		}
		if(gameObject.name == "4 hotdog_patty 2" && other.gameObject.name == "pan 4")
		{
			gameplay.StopHotdogBurn(3);
		}
		if(gameObject.name == "5 hotdog_patty 2" && other.gameObject.name == "pan 5")
		{
			gameplay.StopHotdogBurn(4);
		}
		if(gameObject.name == "6 hotdog_patty 2" && other.gameObject.name == "pan 6")
		{
			gameplay.StopHotdogBurn(5);
		}
	}
	

	

	/// <summary>
	/// Plates 1–3 become plate index 0–2 for BurgerReady, and the three side pans become 0–2 for
	/// BurgerSidePatty. The else-if chain makes at most one call per contact.
	/// </summary>
	void burger(int  patty_num , int sidepanpatty, Collider2D other)
	{
		if(other.gameObject.name == "Plate 1")
		{
			gameplay.BurgerReady(0, patty_num, sidepanpatty, initialposit);
		}
		
		else if(other.gameObject.name == "Plate 2")
		{
			gameplay.BurgerReady(1, patty_num, sidepanpatty, initialposit);
		}
		
		else if(other.gameObject.name == "Plate 3")
		{
			gameplay.BurgerReady(2, patty_num, sidepanpatty, initialposit);
		}

		else if(other.gameObject.name == "sidepan")
		{
			gameplay.BurgerSidePatty(0, patty_num);
		}

		else if(other.gameObject.name == "sidepan (1)")
		{
			gameplay.BurgerSidePatty(1, patty_num);
		}

		else if(other.gameObject.name == "sidepan (2)")
		{
			gameplay.BurgerSidePatty(2, patty_num);
		}
	}

	/// <summary>
	/// Same routing as burger(), but for the hotdog plates: "Plate 4" to "Plate 6" map to index
	/// 0–2.
	/// </summary>
	void hotdog(int patty_num, int sidepanpatty, Collider2D other)
	{
		if(other.gameObject.name == "Plate 4")
		{
			gameplay.HotDogReady(0, patty_num, sidepanpatty, initialposit);
		}

		else if(other.gameObject.name == "Plate 5")
		{
			gameplay.HotDogReady(1, patty_num, sidepanpatty, initialposit);
		}

		else if(other.gameObject.name == "Plate 6")
		{
			gameplay.HotDogReady(2, patty_num, sidepanpatty, initialposit);
		}

		else if(other.gameObject.name == "sidepan")
		{
			gameplay.HotdogSidePatty(0, patty_num);
		}

		else if(other.gameObject.name == "sidepan (1)")
		{
			gameplay.HotdogSidePatty(1, patty_num);
		}

		else if(other.gameObject.name == "sidepan (2)")
		{
			gameplay.HotdogSidePatty(2, patty_num);
		}
	}

	/// <summary>
	/// Leaf and tomato can only be put on burger plates 1–3, mapped to 0–2. Any other collider is
	/// ignored.
	/// </summary>
	void tomatoLeafColide(int TorLnum, Collider2D other)
	{
		if(other.gameObject.name == "Plate 1")
		{
			gameplay.tomatoleaf(TorLnum, 0, initialposit);
		}
		else if(other.gameObject.name == "Plate 2")
		{
			gameplay.tomatoleaf(TorLnum, 1, initialposit);
		}
		else if(other.gameObject.name == "Plate 3")
		{
			gameplay.tomatoleaf(TorLnum, 2, initialposit);
		}
	}

	/// <summary>
	/// Sauce can only go on hotdog plates 4–6, mapped to 0–2.
	/// </summary>
	void saucecollide(int RorYnum, Collider2D other)
	{
		if(other.gameObject.name == "Plate 4")
		{
			gameplay.Sauce(RorYnum, 0, initialposit);
		}
		else if(other.gameObject.name == "Plate 5")
		{
			gameplay.Sauce(RorYnum, 1, initialposit);
		}
		else if(other.gameObject.name == "Plate 6")
		{
			gameplay.Sauce(RorYnum, 2, initialposit);
		}
	}

	/// <summary>
	/// Characters 1–4 map to customer index 0–3. Names are distinct, so at most one of the separate
	/// checks matches.
	/// </summary>
	void deliverthings(int Platenumber, Collider2D other)
	{
		if(other.gameObject.name == "character1")
		{
			gameplay.deliverthings(Platenumber, 0, initialposit);
		}
		if(other.gameObject.name == "character2")
		{
			gameplay.deliverthings(Platenumber, 1, initialposit);
		}
		if(other.gameObject.name == "character3")
		{
			gameplay.deliverthings(Platenumber, 2, initialposit);
		}
		if(other.gameObject.name == "character4")
		{
			gameplay.deliverthings(Platenumber, 3, initialposit);
		}
	}

	/// <summary>
	/// Passes the bubble position and item number through unchanged, adding the customer index 0–3
	/// worked out from the character's name.
	/// </summary>
	void deliverotherthings(int positionInBubble, int thingnumber, Collider2D other)
	{
		if(other.gameObject.name == "character1")
		{
			gameplay.deliverOtherThings(positionInBubble, thingnumber, 0, initialposit);
		}
		if(other.gameObject.name == "character2")
		{
			gameplay.deliverOtherThings(positionInBubble, thingnumber, 1, initialposit);
		}
		if(other.gameObject.name == "character3")
		{
			gameplay.deliverOtherThings(positionInBubble, thingnumber, 2, initialposit);
		}
		if(other.gameObject.name == "character4")
		{
			gameplay.deliverOtherThings(positionInBubble, thingnumber, 3, initialposit);
		}
	}

	

	
}
