/*
 * Runs an upgrade store for seven kitchen items, each with an upgrade level from 0 to 3 kept in
 * PlayerPrefs under its own key. OnStart reads those levels and the coin total MYXP, unlocks some
 * buttons by the saved level_id, and writes each item's count label, next price and level dots.
 * butButton charges the number shown in that price label, raises the item's level and calls
 * OnStart again. The labels must therefore be filled before any purchase, and Storeitem indices 0
 * to 6 must line up between both methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StoreScript : MonoBehaviour
{
    [System.Serializable]
    public class Storeitems
    {
        /// <summary>
        /// Inspector-set UI for one item: Count and Price labels and at least three dot objects,
        /// one lit per upgrade level.
        /// </summary>
        public string name;
        public Text Count;
        public Text Price;
        public GameObject[] dot;
    }
    /// <summary>
    /// Index order is burger pan, burger plate, hotdog pan, hotdog plate, coffee, drink, side pan,
    /// and both OnStart and butButton rely on it.
    /// </summary>
    public Storeitems[] Storeitem;
    /// <summary>
    /// Only entries 3 to 6 are touched here, and only to enable them; all other interactable state
    /// comes from the scene.
    /// </summary>
    public Button[] items;
    public Text CoinsText;

    /// <summary>
    /// Start only delegates, so butButton can call OnStart to redraw the whole view after a
    /// purchase.
    /// </summary>
    void Start ()
    {
        OnStart();
    }

    void Update ()
    {

    }

    private void OnStart()
    {
       
        // Logs the seven stored levels; a key never written reads as 0.
        Debug.Log(PlayerPrefs.GetInt(Constants.burgerPan_Id));
        Debug.Log(PlayerPrefs.GetInt(Constants.burgerPlate_Id));
        Debug.Log(PlayerPrefs.GetInt(Constants.hotdogPan_id));
        Debug.Log(PlayerPrefs.GetInt(Constants.hotdogPlate_Id));
        Debug.Log(PlayerPrefs.GetInt(Constants.coffee_Id));
        Debug.Log(PlayerPrefs.GetInt(Constants.drink_Id));
        Debug.Log(PlayerPrefs.GetInt(Constants.sidePan_Id));
        // level_id is written when a level is picked on the selection screen. A value of 5 to 10
        // unlocks buttons 3 and 4, and 11 or more unlocks buttons 3 to 6.
        int levelAt = PlayerPrefs.GetInt(Constants.level_id);
        CoinsText.text = PlayerPrefs.GetInt(Constants.MYXP).ToString();
        if (levelAt >= 5)
        {
            items[3].interactable = true;
            items[4].interactable = true;
            
        }
        if (levelAt >= 11)
        {
            items[5].interactable = true;
            items[6].interactable = true;
           
        }

        // Each switch shows one item. Case n writes the count for level n + 1 and the price of the
        // next upgrade, and lights dots 0 to n - 1. Case 3 empties the price. Values outside 0 to
        // 3 leave the labels as the scene set them.
        switch (PlayerPrefs.GetInt(Constants.burgerPan_Id))
        {
            case 0:
                Storeitem[0].Count.text = "count 1x";
                // butButton parses this text as the charge, so editing a price string here changes
                // what that upgrade costs.
                Storeitem[0].Price.text = "50";
                break;
            case 1:
                Storeitem[0].Count.text = "count 2x";
                Storeitem[0].Price.text = "400";
                Storeitem[0].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[0].Count.text = "count 3x";
                Storeitem[0].Price.text = "800";
                Storeitem[0].dot[0].SetActive(true);
                Storeitem[0].dot[1].SetActive(true);
                break;
            case 3:
                Storeitem[0].Count.text = "upgraded";
                // An empty price parses to 0 in butButton, so buying at level 3 takes nothing and
                // the level is clamped back to 3.
                Storeitem[0].Price.text = string.Empty;
                Storeitem[0].dot[0].SetActive(true);
                Storeitem[0].dot[1].SetActive(true);
                Storeitem[0].dot[2].SetActive(true);
                break;
        }

        switch (PlayerPrefs.GetInt(Constants.burgerPlate_Id))
        {
            case 0:
                Storeitem[1].Count.text = "count 1x";
                Storeitem[1].Price.text = "10";
                break;
            case 1:
                Storeitem[1].Count.text = "count 2x";
                Storeitem[1].Price.text = "50";
                Storeitem[1].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[1].Count.text = "count 3x";
                Storeitem[1].Price.text = "100";
                Storeitem[1].dot[0].SetActive(true);
                Storeitem[1].dot[1].SetActive(true);
                break;
            case 3:
                Storeitem[1].Count.text = "upgraded";
                Storeitem[1].Price.text = string.Empty;
                Storeitem[1].dot[0].SetActive(true);
                Storeitem[1].dot[1].SetActive(true);
                Storeitem[1].dot[2].SetActive(true);
                break;
        }

        // Side pan fills Storeitem[6] before indices 2 to 5 are handled; the switches are
        // independent, so their order does not matter.
        switch (PlayerPrefs.GetInt(Constants.sidePan_Id))
        {
            case 0:
                Storeitem[6].Count.text = "count 1x";
                Storeitem[6].Price.text = "900";
                break;
            case 1:
                Storeitem[6].Count.text = "count 2x";
                Storeitem[6].Price.text = "1000";
                Storeitem[6].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[6].Count.text = "count 3x";
                Storeitem[6].Price.text = "1300";
                Storeitem[6].dot[0].SetActive(true);
                Storeitem[6].dot[1].SetActive(true);
                break;
            case 3:
                // This label reads Upgraded with a capital U, while the other six items use
                // lowercase.
                Storeitem[6].Count.text = "Upgraded";
                Storeitem[6].Price.text = string.Empty;
                Storeitem[6].dot[0].SetActive(true);
                Storeitem[6].dot[1].SetActive(true);
                Storeitem[6].dot[2].SetActive(true);
                break;
        }

        switch (PlayerPrefs.GetInt(Constants.hotdogPan_id))
        {
            case 0:
                Storeitem[2].Count.text = "count 1x";
                // Items 2 to 5 show no price at level 0, so their first upgrade parses as 0 and
                // costs nothing whenever coins are above 0.
                Storeitem[2].Price.text = string.Empty;
                break;
            case 1:
                Storeitem[2].Count.text = "count 2x";
                Storeitem[2].Price.text = "500";
                Storeitem[2].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[2].Count.text = "count 3x";
                Storeitem[2].Price.text = "1000";
                Storeitem[2].dot[0].SetActive(true);
                Storeitem[2].dot[1].SetActive(true);
                break;
            case 3:
                Storeitem[2].Count.text = "upgraded";
                Storeitem[2].Price.text = string.Empty;
                Storeitem[2].dot[0].SetActive(true);
                Storeitem[2].dot[1].SetActive(true);
                Storeitem[2].dot[2].SetActive(true);
                break;
        }


        switch (PlayerPrefs.GetInt(Constants.hotdogPlate_Id))
        {
            case 0:
                Storeitem[3].Count.text = "count 1x";
                Storeitem[3].Price.text = string.Empty;
                break;
            case 1:
                Storeitem[3].Count.text = "count 2x";
                Storeitem[3].Price.text = "100";
                Storeitem[3].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[3].Count.text = "count 3x";
                Storeitem[3].Price.text = "200";
                Storeitem[3].dot[0].SetActive(true);
                Storeitem[3].dot[1].SetActive(true);
                break;
            case 3:
                Storeitem[3].Count.text = "upgraded";
                Storeitem[3].Price.text = string.Empty;
                Storeitem[3].dot[0].SetActive(true);
                Storeitem[3].dot[1].SetActive(true);
                Storeitem[3].dot[2].SetActive(true);
                break;
        }

        // With a free first step, coffee's later upgrades cost 1000 and then 1800.
        switch (PlayerPrefs.GetInt(Constants.coffee_Id))
        {
            case 0:
                Storeitem[4].Count.text = "count 1x";
                Storeitem[4].Price.text = string.Empty;
                break;
            case 1:
                Storeitem[4].Count.text = "count 2x";
                Storeitem[4].Price.text = "1000";
                Storeitem[4].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[4].Count.text = "count 3x";
                Storeitem[4].Price.text = "1800";
                Storeitem[4].dot[0].SetActive(true);
                Storeitem[4].dot[1].SetActive(true);
                break;
            case 3:
                Storeitem[4].Count.text = "upgraded";
                Storeitem[4].Price.text = string.Empty;
                Storeitem[4].dot[0].SetActive(true);
                Storeitem[4].dot[1].SetActive(true);
                Storeitem[4].dot[2].SetActive(true);
                break;
        }

        switch (PlayerPrefs.GetInt(Constants.drink_Id))
        {
            case 0:
                Storeitem[5].Count.text = "count 1x";
                Storeitem[5].Price.text = string.Empty;
                break;
            case 1:
                Storeitem[5].Count.text = "count 2x";
                Storeitem[5].Price.text = "100";
                Storeitem[5].dot[0].SetActive(true);
                break;
            case 2:
                Storeitem[5].Count.text = "count 3x";
                Storeitem[5].Price.text = "180";
                Storeitem[5].dot[0].SetActive(true);
                Storeitem[5].dot[1].SetActive(true);
                break;
            case 3:
                Storeitem[5].Count.text = "upgraded";
                Storeitem[5].Price.text = string.Empty;
                Storeitem[5].dot[0].SetActive(true);
                Storeitem[5].dot[1].SetActive(true);
                Storeitem[5].dot[2].SetActive(true);
                break;
        }



    }


    /// <summary>
    /// Buys one upgrade for the item at index num, using the same index order as Storeitem.
    /// </summary>
    public void butButton(int num)
    {
       
        int price = 0;
        // The price is 0 when the label does not parse as a number.
        int.TryParse(Storeitem[num].Price.text, out price);
        // The comparison is strict, so coins must exceed the price. With 120 coins and the burger
        // pan at level 0 (price 50), 120 > 50, so coins drop to 70 and the level becomes 1.
        // OnStart then relabels the item count 2x at 400 with dot 0 lit. With exactly 50 coins the
        // purchase is refused.
        if (PlayerPrefs.GetInt(Constants.MYXP) > price)
        {
            PlayerPrefs.SetInt(Constants.MYXP, (PlayerPrefs.GetInt(Constants.MYXP)-price));
            CoinsText.text = PlayerPrefs.GetInt(Constants.MYXP).ToString();
            if (num == 0)
            {
                
                    // The level is raised and then clamped: a level already at 3 becomes 4 and is
                    // set back to 3, so the stored value stays within the 0 to 3 range the
                    // switches cover.
                    PlayerPrefs.SetInt(Constants.burgerPan_Id, PlayerPrefs.GetInt(Constants.burgerPan_Id) + 1);
                    if (PlayerPrefs.GetInt(Constants.burgerPan_Id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.burgerPan_Id, 3);
                    }
             
            }
            else if (num == 1)
            {
                
                    PlayerPrefs.SetInt(Constants.burgerPlate_Id, PlayerPrefs.GetInt(Constants.burgerPlate_Id) + 1);
                    if (PlayerPrefs.GetInt(Constants.burgerPlate_Id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.burgerPlate_Id, 3);
                    }
                
            }
            else if (num == 2)
            {
               
                    PlayerPrefs.SetInt(Constants.hotdogPan_id, PlayerPrefs.GetInt(Constants.hotdogPan_id) + 1);
                    if (PlayerPrefs.GetInt(Constants.hotdogPan_id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.hotdogPan_id, 3);
                    }
            }
            else if (num == 3)
            {
              
                    PlayerPrefs.SetInt(Constants.hotdogPlate_Id, PlayerPrefs.GetInt(Constants.hotdogPlate_Id) + 1);
                    if (PlayerPrefs.GetInt(Constants.hotdogPlate_Id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.hotdogPlate_Id, 3);
                    }
                
            }
            else if (num == 4)
            {
                
                    PlayerPrefs.SetInt(Constants.coffee_Id, PlayerPrefs.GetInt(Constants.coffee_Id) + 1);
                    if (PlayerPrefs.GetInt(Constants.coffee_Id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.coffee_Id, 3);
                    }
                
            }
            else if (num == 5)
            {
              
                    PlayerPrefs.SetInt(Constants.drink_Id, PlayerPrefs.GetInt(Constants.drink_Id) + 1);
                    if (PlayerPrefs.GetInt(Constants.drink_Id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.drink_Id, 3);
                    }
                
            }

            else if (num == 6)
            {
            
                    PlayerPrefs.SetInt(Constants.sidePan_Id, PlayerPrefs.GetInt(Constants.sidePan_Id) + 1);
                    if (PlayerPrefs.GetInt(Constants.sidePan_Id) > 3)
                    {
                        PlayerPrefs.SetInt(Constants.sidePan_Id, 3);
                    }
                }

            // Redraws labels and dots from the new levels so the next click reads the next price.
            // Dots are only ever switched on, which is enough because levels never fall here.
            OnStart();
        }

    }

    public void back()
    {
        // No ad is tried offline. Online, the Admob interstitial is tried before the Unity one,
        // the reverse of the level-selection order.
        if(Application.internetReachability!=NetworkReachability.NotReachable)
        {
            if (MyAds.instance.IsAdmobInterstitalAvailable())
            {
                MyAds.instance.AdmobInterstitial();
            }
            else if (MyAds.instance.IsUnityInterstitalAvailable())
            {
                MyAds.instance.UnityInterstitial();
            }
        }

        // The coroutine is started by name, so the string must match backdelay. The menu loads one
        // second later whether or not an ad was shown.
        StartCoroutine("backdelay");
    }

    IEnumerator backdelay()
    {

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("MainMenu");
    }

}
