/*
 * Runs one level of a food-serving game. Start reads the level number and the owned equipment from
 * PlayerPrefs and unlocks stations for the level band. After that, two once-per-second repeating
 * calls take over: loopcharacters recycles customers and hands out orders through levelstart, and
 * levelTime runs the countdown and the result screen. Input handlers place raw items on pans,
 * coroutines turn them cooked and then burnt, and assembly toggles child objects on three burger
 * and three hotdog plates. Delivery methods match a plate or an extra item against a customer's
 * active order bubbles, which adds to that customer's bill and patience; four customer slots share
 * parallel arrays indexed 0–3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlay : MonoBehaviour {

    #region variables
    /// <summary>
    /// Sound switch: every sound effect in this class is enabled only when BG.snd is true.
    /// </summary>
    private BGSoundScript BG;
    /// <summary>
    /// Seconds cookBurger waits before a raw patty turns cooked; burgerBurnTime is how long
    /// burgerburn waits from its start before the cooked patty turns burnt.
    /// </summary>
    public float burgerCookTime = 2f;
    public float burgerBurnTime = 2f;
    /// <summary>
    /// Same pair of waits for hotdog pans, used by cookHotdog and hotdogburn.
    /// </summary>
    public float hotDogCookTime = 2f;
    public float hotDogBurnTime = 2f;
    /// <summary>
    /// Seconds chipsdelay waits before a fries batch is done and chipsok reopens.
    /// </summary>
    public float chipsCookTime = 4f;
    /// <summary>
    /// Remaining level time as a fraction from 1 down to 0; it is also the fill of the Leveltime
    /// image, and the level ends when it reaches 0.
    /// </summary>
    public float Lvltime = 1f;
    /// <summary>
    /// Overwritten in Start from BasicLvltime and level, so the value set here is not the one the
    /// countdown uses.
    /// </summary>
    public float Lvltimedecrease = 0.0083f;
    /// <summary>
    /// Exclusive upper bound for the order layout that levelstart picks: 1 allows only layout 0
    /// (one item), 2 adds layout 1 (two items), 3 adds layout 2 (three items).
    /// </summary>
    public int characterbubblerange;
    /// <summary>
    /// Random bubble indices of the most recent order. All four customers share one set, and each
    /// new order overwrites it, so these hold no per-customer state.
    /// </summary>
    public int characterbubble0place;
    public int characterbubble1place0;
    public int characterbubble1place1;
    public int characterbubble2place0;
    public int characterbubble2place1;
    public int characterbubble2place2;
    /// <summary>
    /// Current level, read from PlayerPrefs in Start; it drives the countdown length, the level
    /// band and the coin target.
    /// </summary>
    public int level;
    /// <summary>
    /// Owned count of each equipment kind; Start enables that many leading objects in the matching
    /// Store array.
    /// </summary>
    public int coffeevalue;
    public int drinkvalue;
    public int burgerPanvalue;
    public int hotdogPanvalue;
    public int sidePanvalue;
    public int burgerPlate;
    public int hotdogPlate;
    /// <summary>
    /// Base level length in seconds, before the 3.6 seconds per level that Start adds.
    /// </summary>
    public float BasicLvltime;
    /// <summary>
    /// One flag per burger pan, true when the pan can take a new raw patty. burgerPatty clears it;
    /// BurgerReady, BurgerSidePatty and dustbiunPatty set it again when the patty leaves the pan.
    /// </summary>
    public bool[] burgerOk = { true, true, true };
    /// <summary>
    /// Delivery counter per customer. levelstart seeds it as 3 minus the number of ordered items
    /// (2, 1 or 0), and each matched delivery raises it by one; disable_character ends the visit
    /// when it reaches 3. Example: a two-item order starts at 1 and finishes on the second
    /// delivery.
    /// </summary>
    public int[] characterdisable = new int[4];
    /// <summary>
    /// Same rule as burgerOk, for the three hotdog pans.
    /// </summary>
    public bool[] hotdogOk = { true, true, true };
    /// <summary>
    /// One flag per plate, true when the plate has no bun and the bun button may fill it. It is
    /// cleared when a bun is placed and set again when the plate is delivered or binned.
    /// </summary>
    public bool[] burgerbunOk = { true, true, true };
    public bool[] hotdogbunOk = { true, true, true };
    /// <summary>
    /// True when a customer slot may get a new order (levelstart) or be sent round again
    /// (loopcharacters). It stays false while an order is open and while earned coins wait to be
    /// tapped.
    /// </summary>
    public bool[] characterbubblecheck = { true, true, true, true };
    /// <summary>
    /// Exclusive upper bound on the item index an order may show, set per level band in Start.
    /// Burgers use index burgerNum−1, hotdogs hotdogNum+5, and extras their own position, so a
    /// range of 4 allows only indices 0–3.
    /// </summary>
    public int[] characterrange = new int[4];
    /// <summary>
    /// Item number on each burger plate, read by deliverthings and DustbinPlates. 0 means nothing
    /// to deliver; n &gt; 0 matches bubble index n−1 and pays n × basicThingsRate.
    /// </summary>
    public int[] burgerNum = new int[4];
    /// <summary>
    /// Same as burgerNum for hotdog plates, except the bubble index is n+5; for example, n = 2
    /// matches index 7.
    /// </summary>
    public int[] hotdogNum = new int[3];
    /// <summary>
    /// Layout chosen for each customer's current order (0, 1 or 2); it decides which bubble arrays
    /// a delivery searches.
    /// </summary>
    public int[] characterbubble = new int[4];
    /// <summary>
    /// Patience per customer, starting at 1. order_bar ticks lower it and matched deliveries add
    /// 0.15, so it can rise above 1; it sets both the live face and the final emotion.
    /// </summary>
    public float[] bars = { 1.0f, 1.0f, 1.0f, 1.0f };
    /// <summary>
    /// Patience lost per order_bar tick, one entry per customer slot.
    /// </summary>
    public float[] barsdecreasing = { 0.01f, 0.01f, 0.01f, 0.01f };
    /// <summary>
    /// Money each customer owes, built up by deliveries. It moves into coinsEarned and xpEarned
    /// when button is tapped or when the level ends in success; a failed level does not add it.
    /// </summary>
    int[] billPayments = new int[4];
    bool chipsok = true;

    /// <summary>
    /// Scene objects toggled during play; the sound objects here play by being switched on.
    /// </summary>
    public GameObject dustbin, Tableleaf, TableTomato, chipsmachine, Popcorns, hotdogbtn, hotdogpattybtn, PausePanel, levelSuccess, levelFailed, CoinsSound, ketchupSound, fryingSound, DeliverySound, levelCompleteSound, drinkSound;

    /// <summary>
    /// Leveltime shows the remaining time; coinsFilled and xpFilled show collected coins and xp as
    /// a share of levelTotalCoins.
    /// </summary>
    public Image Leveltime, coinsFilled, xpFilled;

    /// <summary>
    /// Coin target from Constants.getPrice(level − 1). It is the denominator for both fill bars,
    /// the 20% pass mark and the star count.
    /// </summary>
    public int levelTotalCoins;
    /// <summary>
    /// Price per burger or hotdog unit, multiplied by the item number. basicDrinksRate is charged
    /// for bubble positions 4 and 5, and basicExtraRate for any other extra item.
    /// </summary>
    public int basicThingsRate;
    public int basicDrinksRate;
    public int basicExtraRate;
    /// <summary>
    /// Seconds a recycled customer waits before its arrival animation runs again.
    /// </summary>
    public float characterDelayTime;

    /// <summary>
    /// Customer objects. A slot whose object is inactive gets no order, and its patience does not
    /// drain.
    /// </summary>
    public GameObject[] Characters;
    public GameObject[] chips;
    /// <summary>
    /// Burger pan and plate visuals per slot, indexed 0–2. burger[0] and [1] are the bun pieces,
    /// [2] the placed patty, and [3] and [4] the toppings set by tomatoleaf. patty[0], [1] and [2]
    /// are the raw, cooked and burnt patty on the pan.
    /// </summary>
    public burgers[] burgerd;
    /// <summary>
    /// Hotdog visuals per slot: hotdog[0] and [1] bun, [2] sausage, [3] and [4] the two sauces;
    /// patty[0–2] raw, cooked and burnt.
    /// </summary>
    public hotdogs[] hotdogd;
    /// <summary>
    /// Side-pan objects, moved back to the given position and hidden when BurgerReady or
    /// HotDogReady takes from side slot SidePanPatty.
    /// </summary>
    public GameObject[] sidepanpatty, sidepanhotdogpatty;
    /// <summary>
    /// Order bubbles and patience UI, one entry per customer.
    /// </summary>
    public Dialogthings[] Character1Dialog;
    /// <summary>
    /// Extra deliverable objects. Start enables entries from index 3 on, one per owned coffee
    /// level, and deliverOtherThings hides and returns them.
    /// </summary>
    public GameObject[] deliverOther;
    /// <summary>
    /// Per customer: the arrival animation, whose active state also means the customer is present;
    /// the leaving animation; finalcharacters, which must be inactive for loopcharacters to recycle
    /// a slot; and the coin icon to tap.
    /// </summary>
    public GameObject[] characterFirstAnimation, characterLastAnimation, finalcharacters, coins;
    /// <summary>
    /// burnCoroutines keeps the six burn timer handles so they can be stopped;
    /// characterDelayCoroutines keeps one re-arrival handle per customer.
    /// </summary>
    public Coroutine[] burnCoroutines, characterDelayCoroutines;
    /// <summary>
    /// End-of-visit faces per customer, one shown according to the final bar.
    /// </summary>
    public characterfinalemotions[] finalemotions;
    public GameObject[] coinsAnimation;
    /// <summary>
    /// Equipment objects, enabled in Start up to the owned counts.
    /// </summary>
    public Store StoreManagement;

    /// <summary>
    /// coinsEarned decides pass or fail. xpEarned drives the stars and is also lowered by dustbin
    /// use, so the two can differ.
    /// </summary>
    int coinsEarned, xpEarned;

    #endregion

    void Start()
    {
        // Both tagged objects must exist in the scene. FindGameObjectWithTag returns null when
        // nothing has the tag, and the GetComponent call after it would then throw.
        GameObject findbgmusic = GameObject.FindGameObjectWithTag("BGSOUND");
        BG = findbgmusic.GetComponent<BGSoundScript>();
        GameObject soundEnabledtag = GameObject.FindGameObjectWithTag("gameplaysound");
        if (BG.snd == true)
        {
            soundEnabledtag.gameObject.GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            soundEnabledtag.gameObject.GetComponent<AudioSource>().enabled = false;
        }
        burnCoroutines = new Coroutine[6];
        characterDelayCoroutines = new Coroutine[4];
        // GetInt returns 0 when the key is missing. With level 0, the band code below still sets
        // characterbubblerange to 1 but leaves every characterrange at 0.
        level = PlayerPrefs.GetInt(Constants.level_id);
        print(level);
        // Level 1 reads getPrice(0); the argument is level − 1.
        levelTotalCoins = Constants.getPrice(level - 1);
        // A new player gets one burger pan and one plate, so the burgerPanvalue read next is at
        // least 1.
        if(PlayerPrefs.GetInt(Constants.burgerPan_Id, 0) < 1)
        {
            PlayerPrefs.SetInt(Constants.burgerPan_Id, 1);
            PlayerPrefs.SetInt(Constants.burgerPlate_Id, 1);
        }
        burgerPanvalue = PlayerPrefs.GetInt(Constants.burgerPan_Id, 0);
        // Above level 10, a hotdog pan and plate are granted together, only when neither is owned
        // yet.
        if (PlayerPrefs.GetInt(Constants.hotdogPan_id, 0) < 1 && PlayerPrefs.GetInt(Constants.hotdogPlate_Id, 0)<1 && level>10)
        {
            PlayerPrefs.SetInt(Constants.hotdogPan_id, 1);
            PlayerPrefs.SetInt(Constants.hotdogPlate_Id, 1);
        }
        // Above level 5, one coffee level and one drink level are granted if none is owned.
        if(PlayerPrefs.GetInt(Constants.coffee_Id, 0) < 1 && level > 5)
        {
            PlayerPrefs.SetInt(Constants.coffee_Id, 1);
            
        }
        if (PlayerPrefs.GetInt(Constants.drink_Id, 0) < 1 && level>5)
        {
            PlayerPrefs.SetInt(Constants.drink_Id, 1);
        }
        coffeevalue = PlayerPrefs.GetInt(Constants.coffee_Id, 0);
        print(coffeevalue);
        drinkvalue = PlayerPrefs.GetInt(Constants.drink_Id, 0);
        hotdogPanvalue = PlayerPrefs.GetInt(Constants.hotdogPan_id, 0);
        hotdogPlate = PlayerPrefs.GetInt(Constants.hotdogPlate_Id, 0);

        sidePanvalue = PlayerPrefs.GetInt(Constants.sidePan_Id, 0);
        burgerPlate = PlayerPrefs.GetInt(Constants.burgerPlate_Id, 0);

        // Lvltime starts at 1 and levelTime subtracts this once a second, so the level lasts about
        // BasicLvltime + 3.6 × level seconds. Example: BasicLvltime 60 at level 5 gives 1/78 ≈
        // 0.0128, about 78 seconds.
        Lvltimedecrease = 1 / (BasicLvltime + 3.6f * level);

        // Level bands: levels 1–5 have range 4 and one-item orders; 6–10 range 6; 11–15 range 7,
        // hotdog buttons and up to two items; 16–20 range 9; 21–29 range 10 plus the chips
        // machine; 30 and up range 11, popcorn and up to three items.
        if (level <= 15)
        {
            characterbubblerange = 1;
            if (level > 0 && level <= 5)
            {
                characterrange[0] = 4;
                characterrange[1] = 4;
                characterrange[2] = 4;
                characterrange[3] = 4;
            }
            if (level > 5 && level <= 10)
            {
                characterrange[0] = 6;
                characterrange[1] = 6;
                characterrange[2] = 6;
                characterrange[3] = 6;
                if(PlayerPrefs.GetInt(Constants.coffee_Id) < 1)
                {
                    PlayerPrefs.SetInt(Constants.coffee_Id, 1);
                }
                if (PlayerPrefs.GetInt(Constants.drink_Id) < 1)
                {
                    PlayerPrefs.SetInt(Constants.drink_Id, 1);
                }
            }
            if (level > 10 && level <= 15)
            {
                // The hotdog input buttons are switched on only from level 11; below that they
                // keep their scene state.
                hotdogbtn.SetActive(true);
                hotdogpattybtn.SetActive(true);
                if (PlayerPrefs.GetInt(Constants.coffee_Id) < 1)
                {
                    PlayerPrefs.SetInt(Constants.coffee_Id, 1);
                }
                if (PlayerPrefs.GetInt(Constants.drink_Id) < 1)
                {
                    PlayerPrefs.SetInt(Constants.drink_Id, 1);
                }
                characterrange[0] = 7;
                characterrange[1] = 7;
                characterrange[2] = 7;
                characterrange[3] = 7;
                characterbubblerange = 2;
            }
        }
        else if (level > 15 && level < 30)
        {
            hotdogbtn.SetActive(true);
            hotdogpattybtn.SetActive(true);
            if (PlayerPrefs.GetInt(Constants.coffee_Id) < 1)
            {
                PlayerPrefs.SetInt(Constants.coffee_Id, 1);
            }
            if (PlayerPrefs.GetInt(Constants.drink_Id) < 1)
            {
                PlayerPrefs.SetInt(Constants.drink_Id, 1);
            }
            characterbubblerange = 2;
            // Inside the 16–29 branch, this test is true for levels 21–29.
            if (level > 20 && level <= 30)
            {
                chipsmachine.SetActive(true);
                characterrange[0] = 10;
                characterrange[1] = 10;
                characterrange[2] = 10;
                characterrange[3] = 10;
            }
            else
            {
                characterrange[0] = 9;
                characterrange[1] = 9;
                characterrange[2] = 9;
                characterrange[3] = 9;
            }
        }
        else if (level >= 30)
        {
            characterbubblerange = 3;
            hotdogbtn.SetActive(true);
            hotdogpattybtn.SetActive(true);
            chipsmachine.SetActive(true);
            Popcorns.SetActive(true);
            if (PlayerPrefs.GetInt(Constants.coffee_Id) < 1)
            {
                PlayerPrefs.SetInt(Constants.coffee_Id, 1);
            }
            if (PlayerPrefs.GetInt(Constants.drink_Id) < 1)
            {
                PlayerPrefs.SetInt(Constants.drink_Id, 1);
            }
            characterrange[0] = 11;
            characterrange[1] = 11;
            characterrange[2] = 11;
            characterrange[3] = 11;
        }

        // Index 0 is skipped, so step i enables coffee[i−1] and deliverOther[2+i]. Example:
        // coffeevalue 2 enables coffee[0], coffee[1], deliverOther[3] and deliverOther[4];
        // coffeevalue 0 enables nothing.
        for (int i = 0; i <= coffeevalue; i++)
        {
            if (i > 0)
            {
                StoreManagement.coffee[i - 1].SetActive(true);
                deliverOther[2 + i].SetActive(true);
            }
        }
        // drinks[0] is enabled once any drink is owned, then drinks[1] through drinks[drinkvalue].
        // Example: drinkvalue 2 enables drinks[0], [1] and [2].
        for (int j = 0; j <= drinkvalue; j++)
        {
            if (j > 0)
            {
                StoreManagement.drinks[0].SetActive(true);
                StoreManagement.drinks[j].SetActive(true);
            }
        }
        // Same pattern for each kind below: owning n items enables entries 0 to n−1, so each Store
        // array needs at least as many entries as the highest owned count.
        for (int i = 0; i <= burgerPanvalue; i++)
        {
            if (i > 0)
            {
                StoreManagement.burgerpans[i-1].SetActive(true);
            }
        }
        for (int i = 0; i <= hotdogPanvalue; i++)
        {
            if (i > 0)
            {
                StoreManagement.hotdogpans[i - 1].SetActive(true);
            }
        }

        for (int i = 0; i <= burgerPlate; i++)
        {
            if (i > 0)
            {
                StoreManagement.burgerplates[i - 1].SetActive(true);
            }
        }

        for (int i = 0; i <= hotdogPlate; i++)
        {
            if (i > 0)
            {
                StoreManagement.hotdogplates[i - 1].SetActive(true);
            }
        }

        for (int i = 0; i <= sidePanvalue; i++)
        {
            if (i > 0)
            {
                StoreManagement.sidepans[i-1].SetActive(true);
            }
        }

        // Both fill bars start empty; button raises them as coins are collected.
        coinsFilled.fillAmount = 0;
        xpFilled.fillAmount = 0;
        // Both methods are called by name and first run one second in. Invoke uses scaled time, so
        // Time.timeScale = 0 halts them; renaming either method breaks the call without a compile
        // error.
        InvokeRepeating("loopcharacters",1f,1f);
        InvokeRepeating("levelTime", 1f, 1f);
        // Customers arrive on a staggered schedule, set in firstanimationstart.
        StartCoroutine("firstanimationstart");
    }

    /// <summary>
    /// Empty: all timing runs through the repeating invokes and coroutines started in Start.
    /// </summary>
    void Update()
    {

    }

    public void chps() //button op french fries
    {
        // Fries can start only while chipsok is true. This method sets it false and chipsdelay sets
        // it back once the batch is done.
        if (chipsok == true)
        {
            // chips[1] and [2] show the batch cooking; chipsdelay swaps them for [3] and [4].
            chips[1].SetActive(true); 
            chips[2].SetActive(true);
            chipsok = false;
            Debug.Log("chips");
            if (BG.snd == true)
            {
                fryingSound.SetActive(true);
            }

            StartCoroutine(chipsdelay());
        }
    }

    /// <summary>
    /// Places both bun pieces on the lowest-numbered free plate; with all three plates taken, the
    /// press does nothing.
    /// </summary>
    public void burgerbutton() //burger button for making its bun and cheddar
    {
        Debug.Log("burger");
        if (burgerbunOk[0] == true)
        {
            burgerd[0].burger[0].SetActive(true);
            burgerd[0].burger[1].SetActive(true);
            burgerbunOk[0] = false;
        }
        else if(burgerbunOk[1] == true)
        {
            burgerd[1].burger[0].SetActive(true);
            burgerd[1].burger[1].SetActive(true);
            burgerbunOk[1] = false;
        }
        else if(burgerbunOk[2] == true)
        {
            burgerd[2].burger[0].SetActive(true);
            burgerd[2].burger[1].SetActive(true);
            burgerbunOk[2] = false;
        }
    }

    /// <summary>
    /// Same rule as burgerbutton, for the three hotdog plates.
    /// </summary>
    public void hotdogbutton() //hotdog button for making its bun and cheddar
    {
        Debug.Log("hotdog");
        if (hotdogbunOk[0] == true)
        {
            hotdogd[0].hotdog[0].SetActive(true);
            hotdogd[0].hotdog[1].SetActive(true);
            hotdogbunOk[0] = false;
        }
        else if (hotdogbunOk[1] == true)
        {
            hotdogd[1].hotdog[0].SetActive(true);
            hotdogd[1].hotdog[1].SetActive(true);
            hotdogbunOk[1] = false;
        }
        else if (hotdogbunOk[2] == true)
        {
            hotdogd[2].hotdog[0].SetActive(true);
            hotdogd[2].hotdog[1].SetActive(true);
            hotdogbunOk[2] = false;
        }
    }

    /// <summary>
    /// Puts a raw sausage on the lowest free hotdog pan and starts its cook timer. cookHotdog takes
    /// a 1-based pan number, hence 1, 2 and 3 here; with every pan busy, nothing happens.
    /// </summary>
    public void hotdogPatty() //hotdog button for raw sausage
    {
        Debug.Log("hotdog_patty");
        if (hotdogOk[0] == true)
        {
            hotdogd[0].patty[0].SetActive(true);
            hotdogOk[0] = false;
            StartCoroutine(cookHotdog(1));
        }
        else if (hotdogOk[1] == true)
        {
            hotdogd[1].patty[0].SetActive(true);
            hotdogOk[1] = false;
            StartCoroutine(cookHotdog(2));
        }
        else if (hotdogOk[2] == true)
        {
            hotdogd[2].patty[0].SetActive(true);
            hotdogOk[2] = false;
            StartCoroutine(cookHotdog(3));
        }
    }

    /// <summary>
    /// Puts a raw patty on the lowest free burger pan. The pan stays busy until the cooked or burnt
    /// patty is moved off it.
    /// </summary>
    public void burgerPatty() //burger button for raw patty
    {
        Debug.Log("burger_patty");
        if (burgerOk[0] == true)
        {
            burgerd[0].patty[0].SetActive(true);
            burgerOk[0] = false;
            StartCoroutine(cookBurger(1));
        }
        else if (burgerOk[1] == true)
        {
            burgerd[1].patty[0].SetActive(true);
            burgerOk[1] = false;
            StartCoroutine(cookBurger(2));
            
        }
        else if (burgerOk[2] == true)
        {
            burgerd[2].patty[0].SetActive(true);
            burgerOk[2] = false;
            StartCoroutine(cookBurger(3));
        }
    }

    public void StopBurgerBurn(int num)
    {
        // burnCoroutines holds the burn timers: 0–2 for burger pans and 3–5 for hotdog pans.
        // Stopping a slot that never started passes a null handle.
        StopCoroutine(burnCoroutines[num]);
        
    }

    /// <summary>
    /// Uses the same handle array as StopBurgerBurn, so num is 3–5 here.
    /// </summary>
    public void StopHotdogBurn(int num)
    {
        StopCoroutine(burnCoroutines[num]);
    }

    /// <summary>
    /// The handle is saved under num (0–2) so that StopBurgerBurn(num) can later cancel this burn.
    /// </summary>
    public void StartBurgerBurn(int num)
    {
        Debug.Log("start courotine");
        burnCoroutines[num] = StartCoroutine(burgerburn(num));
    }

    /// <summary>
    /// num is the handle slot (3–5); the coroutine gets num − 3 as the hotdog pan index. Example: 4
    /// stores the handle in slot 4 and burns hotdog pan 1.
    /// </summary>
    public void StartHotdogBurn(int num)
    {
        Debug.Log("start courotine");
        burnCoroutines[num] = StartCoroutine(hotdogburn(num - 3));
    }

    /// <summary>
    /// Puts a cooked patty on burger plate Burgerpatty, only if the plate has its bun ([1]) and no
    /// patty yet ([2]). The source is pan Panpatty or side slot SidePanPatty, and 10 in either
    /// means "not from there". The source object is moved to position and hidden, and a source pan
    /// is freed.
    /// </summary>
    public void BurgerReady(int Burgerpatty, int Panpatty, int SidePanPatty, Vector3 position) // to make burger
    {
        if  ( (burgerd[Burgerpatty].burger[2].activeSelf == false) && (burgerd[Burgerpatty].burger[1].activeSelf == true) )
        {
            burgerd[Burgerpatty].burger[2].SetActive(true);
            if( Panpatty != 10 )
            {
                burgerd[Panpatty].patty[1].transform.position = position;
                burgerd[Panpatty].patty[1].SetActive(false);
                burgerOk[Panpatty] = true;
            }
            if( SidePanPatty != 10 )
            {
                sidepanpatty[SidePanPatty].transform.position = position;
                sidepanpatty[SidePanPatty].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same as BurgerReady for hotdog plates: it needs the bun ([1]) and no sausage ([2]), and
    /// Panpatty frees a hotdog pan.
    /// </summary>
    public void HotDogReady(int Burgerpatty, int Panpatty, int SidePanPatty, Vector3 position)// to make hotdog
    {
        if ((hotdogd[Burgerpatty].hotdog[2].activeSelf == false) && (hotdogd[Burgerpatty].hotdog[1].activeSelf == true))
        {
            hotdogd[Burgerpatty].hotdog[2].SetActive(true);
            if (Panpatty != 10)
            {
                hotdogd[Panpatty].patty[1].transform.position = position;
                hotdogd[Panpatty].patty[1].SetActive(false);
                hotdogOk[Panpatty] = true;
            }
            if (SidePanPatty != 10)
            {
                sidepanhotdogpatty[SidePanPatty].transform.position = position;
                sidepanhotdogpatty[SidePanPatty].SetActive(false);
            }
        }
    }

    public void BurgerSidePatty(int SidePanPatty,int Panpatty) // to take burger proteins to Sidepan
    {
        // Burgers and hotdogs share side-pan slots, so a slot takes a patty only when both kinds
        // are absent there. Panpatty 10 means it came from another side pan, which is refused.
        if ( Panpatty != 10 && burgerd[SidePanPatty].sidepatty.activeSelf == false  && hotdogd[SidePanPatty].sidepatty.activeSelf == false)
        {
            // The cooked patty goes back to its pan start point and is hidden, which frees the
            // pan; only the side-pan copy stays visible.
            burgerd[SidePanPatty].sidepatty.SetActive(true);
            burgerd[Panpatty].patty[1].transform.position = burgerd[Panpatty].PanIntiailPoint.transform.position;
            burgerd[Panpatty].patty[1].SetActive(false);
            burgerOk[Panpatty] = true;
        }
    }

    /// <summary>
    /// Same as BurgerSidePatty for a cooked sausage. The shared check means a side slot holds a
    /// patty or a sausage, never both.
    /// </summary>
    public void HotdogSidePatty(int SidePanPatty, int Panpatty)// to take hotdog proteins to Sidepan
    {
        if (Panpatty != 10 && burgerd[SidePanPatty].sidepatty.activeSelf == false && hotdogd[SidePanPatty].sidepatty.activeSelf == false)
        {
            hotdogd[SidePanPatty].sidepatty.SetActive(true);
            hotdogd[Panpatty].patty[1].transform.position = hotdogd[Panpatty].PanIntiailPoint.transform.position;
            hotdogd[Panpatty].patty[1].SetActive(false);
            hotdogOk[Panpatty] = true;
        }
    }

    /// <summary>
    /// Adds topping TorLnum (3 or 4) to burger burgernum when the plate has a bun and lacks that
    /// topping. The table source is hidden and re-shown 0.5 s later by leaftomatoenable, so it can
    /// be used again for the next burger.
    /// </summary>
    public void tomatoleaf(int TorLnum,int burgernum,Vector3 initialpoint) //to deliver tomato and leaves on burgers
    {
        if ( (burgerd[burgernum].burger[TorLnum].activeSelf == false) && (burgerd[burgernum].burger[1].activeSelf == true) )
        {
            if(TorLnum == 3)
            {
                Tableleaf.gameObject.transform.position = initialpoint;
                Tableleaf.gameObject.SetActive(false);
                StartCoroutine(leaftomatoenable(Tableleaf));
            }
            if(TorLnum == 4)
            {
                TableTomato.gameObject.transform.position = initialpoint;
                TableTomato.gameObject.SetActive(false);
                StartCoroutine(leaftomatoenable(TableTomato));
            }
            burgerd[burgernum].burger[TorLnum].SetActive(true);
        }
    }

    /// <summary>
    /// A hotdog takes one sauce only: it needs the sausage ([2]) and neither sauce ([3] or [4]).
    /// RorYnum picks which sauce part to show, and the sound object is turned off after a second.
    /// </summary>
    public void Sauce(int RorYnum, int burgernum, Vector3 initialpoint) // to deliver sauce on hotdog
    {
        if ((hotdogd[burgernum].hotdog[2].activeSelf == true) && (hotdogd[burgernum].hotdog[3].activeSelf == false) && (hotdogd[burgernum].hotdog[4].activeSelf == false))
        {
            hotdogd[burgernum].hotdog[RorYnum].SetActive(true);
            if (BG.snd == true)
            {
                ketchupSound.SetActive(true);
                StartCoroutine(delaySound(ketchupSound));
            }
        }
    }
    
    /// <summary>
    /// Called once a second from loopcharacters. For each slot whose arrival animation and
    /// character are active and whose check flag is true, it picks a layout below
    /// characterbubblerange and item indices below characterrange (repeats allowed). It then starts
    /// that slot's patience tick (every 0.3 s, after 0.5 s) and clears the flag, so each visit gets
    /// exactly one order.
    /// </summary>
    public void levelstart() //to assign our characters thier orders
    {
        if (characterFirstAnimation[0].activeSelf == true && Characters[0].activeSelf == true && characterbubblecheck[0] == true)
        {
            characterbubble[0] = Random.Range(0, characterbubblerange);
            Character1Dialog[0].bubblesposition.SetActive(true);
            if (characterbubble[0] == 0)
            {
                characterbubble0place = Random.Range(0, characterrange[0]);
                Character1Dialog[0].bubble0[characterbubble0place].SetActive(true);
                InvokeRepeating("order_bar1", 0.5f, 0.3f);
                // One item, so the counter starts at 2 and a single delivery reaches 3.
                characterdisable[0] = 2;
            }
            if (characterbubble[0] == 1)
            {
                characterbubble1place0 = Random.Range(0, characterrange[0]);
                characterbubble1place1 = Random.Range(0, characterrange[0]);
                Character1Dialog[0].bubble1[characterbubble1place0].SetActive(true);
                Character1Dialog[0].bubble2[characterbubble1place1].SetActive(true);
                InvokeRepeating("order_bar1", 0.5f, 0.3f);
                // Two items: the counter starts at 1.
                characterdisable[0] = 1;
            }
            if (characterbubble[0] == 2)
            {
                characterbubble2place0 = Random.Range(0, characterrange[0]);
                characterbubble2place1 = Random.Range(0, characterrange[0]);
                characterbubble2place2 = Random.Range(0, characterrange[0]);
                Character1Dialog[0].bubble3[characterbubble2place0].SetActive(true);
                Character1Dialog[0].bubble4[characterbubble2place1].SetActive(true);
                Character1Dialog[0].bubble5[characterbubble2place2].SetActive(true);
                InvokeRepeating("order_bar1", 0.5f, 0.3f);
                // Three items: the counter starts at 0.
                characterdisable[0] = 0;
            }
            // Cleared for every layout. This slot gets no new order until a timeout or a coin tap
            // sets the flag true again.
            characterbubblecheck[0] = false;
        }
        if (characterFirstAnimation[1].activeSelf == true && Characters[1].activeSelf == true && characterbubblecheck[1] == true)
        {
            // Slots 1–3 repeat the same steps, each with its own bar method, order_bar2 to
            // order_bar4.
            characterbubble[1] = Random.Range(0, characterbubblerange);
            Character1Dialog[1].bubblesposition.SetActive(true);
            if (characterbubble[1] == 0)
            {
                characterbubble0place = Random.Range(0, characterrange[1]);
                Character1Dialog[1].bubble0[characterbubble0place].SetActive(true);
                InvokeRepeating("order_bar2", 0.5f, 0.3f);
                characterdisable[1] = 2;
            }
            if (characterbubble[1] == 1)
            {
                characterbubble1place0 = Random.Range(0, characterrange[1]);
                characterbubble1place1 = Random.Range(0, characterrange[1]);
                Character1Dialog[1].bubble1[characterbubble1place0].SetActive(true);
                Character1Dialog[1].bubble2[characterbubble1place1].SetActive(true);
                InvokeRepeating("order_bar2", 0.5f, 0.3f);
                characterdisable[1] = 1;
            }
            if (characterbubble[1] == 2)
            {
                characterbubble2place0 = Random.Range(0, characterrange[1]);
                characterbubble2place1 = Random.Range(0, characterrange[1]);
                characterbubble2place2 = Random.Range(0, characterrange[1]);
                Character1Dialog[1].bubble3[characterbubble2place0].SetActive(true);
                Character1Dialog[1].bubble4[characterbubble2place1].SetActive(true);
                Character1Dialog[1].bubble5[characterbubble2place2].SetActive(true);
                InvokeRepeating("order_bar2", 0.5f, 0.3f);
                characterdisable[1] = 0;
            }
            characterbubblecheck[1] = false;
        }
        if (characterFirstAnimation[2].activeSelf == true && Characters[2].activeSelf == true && characterbubblecheck[2] == true)
        {
            characterbubble[2] = Random.Range(0, characterbubblerange);
            Character1Dialog[2].bubblesposition.SetActive(true);
            if (characterbubble[2] == 0)
            {
                characterbubble0place = Random.Range(0, characterrange[2]);
                Character1Dialog[2].bubble0[characterbubble0place].SetActive(true);
                InvokeRepeating("order_bar3", 0.5f, 0.3f);
                characterdisable[2] = 2;
            }
            if (characterbubble[2] == 1)
            {
                characterbubble1place0 = Random.Range(0, characterrange[2]);
                characterbubble1place1 = Random.Range(0, characterrange[2]);
                Character1Dialog[2].bubble1[characterbubble1place0].SetActive(true);
                Character1Dialog[2].bubble2[characterbubble1place1].SetActive(true);
                InvokeRepeating("order_bar3", 0.5f, 0.3f);
                characterdisable[2] = 1;
            }
            if (characterbubble[2] == 2)
            {
                characterbubble2place0 = Random.Range(0, characterrange[2]);
                characterbubble2place1 = Random.Range(0, characterrange[2]);
                characterbubble2place2 = Random.Range(0, characterrange[2]);
                Character1Dialog[2].bubble3[characterbubble2place0].SetActive(true);
                Character1Dialog[2].bubble4[characterbubble2place1].SetActive(true);
                Character1Dialog[2].bubble5[characterbubble2place2].SetActive(true);
                InvokeRepeating("order_bar3", 0.5f, 0.3f);
                characterdisable[2] = 0;
            }
            characterbubblecheck[2] = false;
        }
        if (characterFirstAnimation[3].activeSelf == true && Characters[3].activeSelf == true && characterbubblecheck[3] == true)
        {
            characterbubble[3] = Random.Range(0, characterbubblerange);
            Character1Dialog[3].bubblesposition.SetActive(true);
            if (characterbubble[3] == 0)
            {
                characterbubble0place = Random.Range(0, characterrange[3]);
                Character1Dialog[3].bubble0[characterbubble0place].SetActive(true);
                InvokeRepeating("order_bar4", 0.5f, 0.3f);
                characterdisable[3] = 2;
            }
            if (characterbubble[3] == 1)
            {
                characterbubble1place0 = Random.Range(0, characterrange[3]);
                characterbubble1place1 = Random.Range(0, characterrange[3]);
                Character1Dialog[3].bubble1[characterbubble1place0].SetActive(true);
                Character1Dialog[3].bubble2[characterbubble1place1].SetActive(true);
                InvokeRepeating("order_bar4", 0.5f, 0.3f);
                characterdisable[3] = 1;
            }
            if (characterbubble[3] == 2)
            {
                characterbubble2place0 = Random.Range(0, characterrange[3]);
                characterbubble2place1 = Random.Range(0, characterrange[3]);
                characterbubble2place2 = Random.Range(0, characterrange[3]);
                Character1Dialog[3].bubble3[characterbubble2place0].SetActive(true);
                Character1Dialog[3].bubble4[characterbubble2place1].SetActive(true);
                Character1Dialog[3].bubble5[characterbubble2place2].SetActive(true);
                InvokeRepeating("order_bar4", 0.5f, 0.3f);
                characterdisable[3] = 0;
            }
            characterbubblecheck[3] = false;
        }
    }

    /// <summary>
    /// platenum 0–2 are burger plates and 3–5 hotdog plates (hotdogNum[platenum − 3]); a plate
    /// holding number 0 is ignored. Within the customer's layout, the bubble arrays are checked in
    /// order and only the first active match is served, so one plate clears one bubble. Example:
    /// burgerNum 2 serves bubble index 1 and adds 2 × basicThingsRate.
    /// </summary>
    public void deliverthings(int platenum, int characternum, Vector3 position) // to deliver food to character
    {
        if (platenum < 3 && burgerNum[platenum] > 0)
        {
            if (characterbubble[characternum] == 0)
            {
                // Layout 0 has a single bubble array to check.
                if (Character1Dialog[characternum].bubble0[burgerNum[platenum] - 1].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble0[burgerNum[platenum] - 1].SetActive(false);
                    characterdisable[characternum]++;
                    // Counting comes before payment. On the last item, disable_character ends the
                    // visit, and the bill still grows below, waiting for the coin tap.
                    disable_character(characterdisable[characternum], characternum);
                    billPayments[characternum] += (burgerNum[platenum] * basicThingsRate);
                    // Clears the plate and reopens its bun flag so the next burger can start on
                    // it.
                    disableburgerthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
            }

            if (characterbubble[characternum] == 1)
            {
                if (Character1Dialog[characternum].bubble1[burgerNum[platenum] - 1].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble1[burgerNum[platenum] - 1].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    // Each matched delivery in this branch also gives 0.15 patience.
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (burgerNum[platenum] * basicThingsRate);
                    disableburgerthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
                else if (Character1Dialog[characternum].bubble2[burgerNum[platenum] - 1].activeSelf == true)
                {
                    // Reached only when the first bubble array lacks this item; an item present in
                    // both arrays serves only the first.
                    Character1Dialog[characternum].bubble2[burgerNum[platenum] - 1].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (burgerNum[platenum] * basicThingsRate);
                    disableburgerthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
            }
            if (characterbubble[characternum] == 2)
            {
                Debug.Log("testing" + platenum + characternum);
                if (Character1Dialog[characternum].bubble3[burgerNum[platenum] - 1].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble3[burgerNum[platenum] - 1].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (burgerNum[platenum] * basicThingsRate);
                    disableburgerthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
                else if (Character1Dialog[characternum].bubble4[burgerNum[platenum] - 1].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble4[burgerNum[platenum] - 1].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (burgerNum[platenum] * basicThingsRate);
                    disableburgerthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
                else if (Character1Dialog[characternum].bubble5[burgerNum[platenum] - 1].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble5[burgerNum[platenum] - 1].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (burgerNum[platenum] * basicThingsRate);
                    disableburgerthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
            }
        }
        else if(platenum >= 3 && hotdogNum[platenum-3] > 0)
        {
            // Hotdogs match bubble index hotdogNum + 5, after the burger and extra positions.
            // Example: hotdogNum 1 matches index 6, which orders can reach from level 11, once
            // characterrange becomes 7.
            Debug.Log("check1");
            if (characterbubble[characternum] == 0)
            {
                if (Character1Dialog[characternum].bubble0[hotdogNum[platenum - 3] + 5].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble0[hotdogNum[platenum - 3] + 5].SetActive(false);
                    Debug.Log("check this " + Character1Dialog[characternum].bubble0[hotdogNum[platenum - 3] + 5].name);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (hotdogNum[platenum - 3] * basicThingsRate);
                    disablehotdogthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
            }

            if (characterbubble[characternum] == 1)
            {
                if (Character1Dialog[characternum].bubble1[hotdogNum[platenum - 3] + 5].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble1[hotdogNum[platenum - 3] + 5].SetActive(false);
                    characterdisable[characternum]++;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (hotdogNum[platenum - 3] * basicThingsRate);
                    disablehotdogthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
                else if (Character1Dialog[characternum].bubble2[hotdogNum[platenum - 3] + 5].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble2[hotdogNum[platenum - 3] + 5].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (hotdogNum[platenum - 3] * basicThingsRate);
                    disablehotdogthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
            }
            if (characterbubble[characternum] == 2)
            {
                if (Character1Dialog[characternum].bubble3[hotdogNum[platenum - 3] + 5].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble3[hotdogNum[platenum - 3] + 5].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (hotdogNum[platenum - 3] * basicThingsRate);
                    disablehotdogthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
                else if (Character1Dialog[characternum].bubble4[hotdogNum[platenum - 3] + 5].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble4[hotdogNum[platenum - 3] + 5].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (hotdogNum[platenum - 3] * basicThingsRate);
                    disablehotdogthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
                else if (Character1Dialog[characternum].bubble5[hotdogNum[platenum - 3] + 5].activeSelf == true)
                {
                    Character1Dialog[characternum].bubble5[hotdogNum[platenum - 3] + 5].SetActive(false);
                    characterdisable[characternum] += 1;
                    disable_character(characterdisable[characternum], characternum);
                    bars[characternum] += (0.15f);
                    billPayments[characternum] += (hotdogNum[platenum - 3] * basicThingsRate);
                    disablehotdogthings(platenum);
                    if (BG.snd == true)
                    {
                        DeliverySound.SetActive(true);
                        StartCoroutine(delaySound(DeliverySound));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Serves a non-plate item: positionInBubble is the bubble index to match, and thingnumber the
    /// deliverOther object used. The object is put back at initialpoint and hidden. Positions 4 and
    /// 5 are charged basicDrinksRate and re-shown 0.5 s later by drinkdelay; other positions are
    /// charged basicExtraRate and stay hidden here.
    /// </summary>
    public void deliverOtherThings(int positionInBubble, int thingnumber, int characternum, Vector3 initialpoint) //to deliver other than food to characters
    {
        if (characterbubble[characternum] == 0)
        {
            if (Character1Dialog[characternum].bubble0[positionInBubble].activeSelf == true)
            {
                Character1Dialog[characternum].bubble0[positionInBubble].SetActive(false);
                deliverOther[thingnumber].gameObject.transform.position = initialpoint;
                // Positions 4 and 5 appear in orders only once characterrange exceeds 4, that is
                // from level 6, the same band in which Start grants coffee and drinks.
                if(positionInBubble == 4 || positionInBubble == 5)
                {
                    deliverOther[thingnumber].SetActive(false);
                    StartCoroutine(drinkdelay(thingnumber));
                    billPayments[characternum] += basicDrinksRate;
                }
                else
                {
                    deliverOther[thingnumber].SetActive(false);
                    billPayments[characternum] += basicExtraRate;
                }
                // Same counting, patience gain and sound as a food delivery.
                characterdisable[characternum] += 1;
                disable_character(characterdisable[characternum], characternum);
                bars[characternum] += (0.15f);
                if (BG.snd == true)
                {
                    DeliverySound.SetActive(true);
                    StartCoroutine(delaySound(DeliverySound));
                }
            }
        }

        if (characterbubble[characternum] == 1)
        {
            if (Character1Dialog[characternum].bubble1[positionInBubble].activeSelf == true)
            {
                Character1Dialog[characternum].bubble1[positionInBubble].SetActive(false);
                deliverOther[thingnumber].gameObject.transform.position = initialpoint;
                if (positionInBubble == 4 || positionInBubble == 5)
                {
                    deliverOther[thingnumber].SetActive(false);
                    StartCoroutine(drinkdelay(thingnumber));
                    billPayments[characternum] += basicDrinksRate;
                }
                else
                {
                    deliverOther[thingnumber].SetActive(false);
                    billPayments[characternum] += basicExtraRate;
                }
                characterdisable[characternum] += 1;
                disable_character(characterdisable[characternum], characternum);
                bars[characternum] += (0.15f);
                if (BG.snd == true)
                {
                    DeliverySound.SetActive(true);
                    StartCoroutine(delaySound(DeliverySound));
                }
            }
            else if (Character1Dialog[characternum].bubble2[positionInBubble].activeSelf == true)
            {
                // Reached only when the first bubble array lacks this position.
                Character1Dialog[characternum].bubble2[positionInBubble].SetActive(false);
                deliverOther[thingnumber].gameObject.transform.position = initialpoint;
                if (positionInBubble == 4 || positionInBubble == 5)
                {
                    deliverOther[thingnumber].SetActive(false);
                    StartCoroutine(drinkdelay(thingnumber));
                    billPayments[characternum] += basicDrinksRate;
                }
                else
                {
                    deliverOther[thingnumber].SetActive(false);
                    billPayments[characternum] += basicExtraRate;
                }
                characterdisable[characternum] += 1;
                disable_character(characterdisable[characternum], characternum);
                bars[characternum] += (0.15f);
                if (BG.snd == true)
                {
                    DeliverySound.SetActive(true);
                    StartCoroutine(delaySound(DeliverySound));
                }
            }
        }

        if (characterbubble[characternum] == 2)
        {
            if (Character1Dialog[characternum].bubble3[positionInBubble].activeSelf == true)
            {
                Character1Dialog[characternum].bubble3[positionInBubble].SetActive(false);
                deliverOther[thingnumber].gameObject.transform.position = initialpoint;
                if (positionInBubble == 4 || positionInBubble == 5)
                {
                    deliverOther[thingnumber].SetActive(false);
                    StartCoroutine(drinkdelay(thingnumber));
                    billPayments[characternum] += basicDrinksRate;
                }
                else
                {
                    deliverOther[thingnumber].SetActive(false);
                    billPayments[characternum] += basicExtraRate;
                }
                characterdisable[characternum] += 1;
                disable_character(characterdisable[characternum], characternum);
                bars[characternum] += (0.15f);
                if (BG.snd == true)
                {
                    DeliverySound.SetActive(true);
                    StartCoroutine(delaySound(DeliverySound));
                }
            }
            else if (Character1Dialog[characternum].bubble4[positionInBubble].activeSelf == true)
            {
                Character1Dialog[characternum].bubble4[positionInBubble].SetActive(false);
                deliverOther[thingnumber].gameObject.transform.position = initialpoint;
                if (positionInBubble == 4 || positionInBubble == 5)
                {
                    deliverOther[thingnumber].SetActive(false);
                    StartCoroutine(drinkdelay(thingnumber));
                    billPayments[characternum] += basicDrinksRate;
                }
                else
                {
                    deliverOther[thingnumber].SetActive(false);
                    billPayments[characternum] += basicExtraRate;
                }
                characterdisable[characternum] += 1;
                disable_character(characterdisable[characternum], characternum);
                bars[characternum] += (0.15f);
                if (BG.snd == true)
                {
                    DeliverySound.SetActive(true);
                    StartCoroutine(delaySound(DeliverySound));
                }
            }
            else if (Character1Dialog[characternum].bubble5[positionInBubble].activeSelf == true)
            {
                Character1Dialog[characternum].bubble5[positionInBubble].SetActive(false);
                deliverOther[thingnumber].gameObject.transform.position = initialpoint;
                if(positionInBubble == 4 || positionInBubble == 5)
                {
                    deliverOther[thingnumber].SetActive(false);
                    StartCoroutine(drinkdelay(thingnumber));
                    billPayments[characternum] += basicDrinksRate;
                }
                else
                {
                    deliverOther[thingnumber].SetActive(false);
                    billPayments[characternum] += basicExtraRate;
                }
                characterdisable[characternum] += 1;
                disable_character(characterdisable[characternum], characternum);
                bars[characternum] += (0.15f);
                if (BG.snd == true)
                {
                    DeliverySound.SetActive(true);
                    StartCoroutine(delaySound(DeliverySound));
                }
            }
        }
    }

    /// <summary>
    /// Clears all five burger parts on plate platenum (0–2), together with its item number and bun
    /// flag, so burgerbutton can use the plate again.
    /// </summary>
    public void disableburgerthings(int platenum) // disable food after deliever
    {
        for (int i = 0; i < 5; i++)
        {
            burgerNum[platenum] = 0;
            burgerd[platenum].burger[i].SetActive(false);
            burgerbunOk[platenum] = true;
        }
    }

    /// <summary>
    /// platenum is 3–5 here, as in deliverthings, and maps to hotdog plate platenum − 3.
    /// </summary>
    public void disablehotdogthings(int platenum) // disable food after deliever
    {
        for (int i = 0; i < 5; i++)
        {
            hotdogNum[platenum - 3] = 0;
            hotdogd[platenum - 3].hotdog[i].SetActive(false);
            hotdogbunOk[platenum - 3] = true;
        }
    }


    /// <summary>
    /// Ends a customer's visit once num, the delivery counter, reaches 3; any other value does
    /// nothing. It swaps the arrival animation for the leaving one, shows the coin icon, hides the
    /// bubbles and stops the slot's order_bar. characterbubblecheck stays false, so loopcharacters
    /// waits until button collects the coins.
    /// </summary>
    void disable_character(int num, int characternum)
    {
        if (num == 3)
        {
            Debug.Log("characternum = " + characternum);
            characterFirstAnimation[characternum].SetActive(false);
            coins[characternum].SetActive(true);
            Character1Dialog[characternum].bubblesposition.SetActive(false);
            // The order_bar methods are cancelled by name, so these strings must match the names
            // levelstart passes to InvokeRepeating.
            if (characternum == 0)
            {
                CancelInvoke("order_bar1");
                characterLastAnimation[0].SetActive(true);
            }
            if (characternum == 1)
            {
                CancelInvoke("order_bar2");
                characterLastAnimation[1].SetActive(true);
            }
            if (characternum == 2)
            {
                CancelInvoke("order_bar3");
                characterLastAnimation[2].SetActive(true);
            }
            if (characternum == 3)
            {
                CancelInvoke("order_bar4");
                characterLastAnimation[3].SetActive(true);
            }
            // Final face from the remaining patience: above 0.5 the first emotion, between 0.2 and
            // 0.5 the second, 0.2 or less the third.
            if (bars[characternum] > 0.5f)
            {
                finalemotions[characternum].emotions[0].SetActive(true);
                finalemotions[characternum].emotions[1].SetActive(false);
                finalemotions[characternum].emotions[2].SetActive(false);
            }
            else if (bars[characternum] < 0.5f && bars[characternum] > 0.2f)
            {
                finalemotions[characternum].emotions[0].SetActive(false);
                finalemotions[characternum].emotions[1].SetActive(true);
                finalemotions[characternum].emotions[2].SetActive(false);
            }
            else if (bars[characternum] <= 0.2f)
            {
                finalemotions[characternum].emotions[0].SetActive(false);
                finalemotions[characternum].emotions[1].SetActive(false);
                finalemotions[characternum].emotions[2].SetActive(true);
            }

            // Reset so the next visit starts with full patience.
            bars[characternum] = 1;
        }
    }

    /// <summary>
    /// Patience tick for customer 0: lowers the bar, switches the face, and sends the customer away
    /// when the bar runs out.
    /// </summary>
    public void order_bar1() // starting bar for order fulfillment from 1st character
    {
        if (Characters[0].activeSelf == true)
        {
            // Patience drains only while the customer object is active. With the defaults, every
            // slot loses 0.01 every 0.3 seconds and empties in about 30 seconds.
            bars[0] = bars[0] - barsdecreasing[0];
            Character1Dialog[0].barimage.fillAmount = bars[0];
        }
        else
        {
            // A slot whose character object is inactive shows a full bar and keeps its value.
            Character1Dialog[0].barimage.fillAmount = 1;
        }
        // Faces: above 0.5 happy, from 0.2 to 0.5 sad, 0.2 or below angry.
        if (bars[0] > 0.5f )
        {
            Character1Dialog[0].happy.SetActive(true);
            Character1Dialog[0].angry.SetActive(false);
            Character1Dialog[0].sad.SetActive(false);
        }
        else if(bars[0] <= 0.5f && bars[0] > 0.2f)
        {
            Character1Dialog[0].happy.SetActive(false);
            Character1Dialog[0].angry.SetActive(false);
            Character1Dialog[0].sad.SetActive(true);
        }
        else if (bars[0] <= 0.2f)
        {
            Character1Dialog[0].happy.SetActive(false);
            Character1Dialog[0].sad.SetActive(false);
            Character1Dialog[0].angry.SetActive(true);
        }
        // Timeout: the customer leaves unserved. All six bubble arrays are cleared over 11 entries
        // each, so every bubble array needs at least 11 objects; the bar is reset and the tick
        // cancels itself.
        if (bars[0] <= 0.0f)  
        {
            characterFirstAnimation[0].SetActive(false);
            characterLastAnimation[0].SetActive(true);
            Character1Dialog[0].bubblesposition.SetActive(false);
            for(int i = 0; i < 11; i++)
            {
                Character1Dialog[0].bubble0[i].SetActive(false);
                Character1Dialog[0].bubble1[i].SetActive(false);
                Character1Dialog[0].bubble2[i].SetActive(false);
                Character1Dialog[0].bubble3[i].SetActive(false);
                Character1Dialog[0].bubble4[i].SetActive(false);
                Character1Dialog[0].bubble5[i].SetActive(false);
            }
            bars[0] = 1.0f;
            CancelInvoke("order_bar1");
            // Normally the slot is free at once for loopcharacters. If this customer's bill is
            // above zero, the coin icon appears and the flag is held false until button collects
            // that partial bill.
            characterbubblecheck[0] = true;
            finalemotions[0].emotions[0].SetActive(false);
            finalemotions[0].emotions[1].SetActive(false);
            finalemotions[0].emotions[2].SetActive(true);
            if(billPayments[0] > 0)
            {
                coins[0].SetActive(true);
                characterbubblecheck[0] = false;
            }
        }
    }

    /// <summary>
    /// Same timer for customer 1. It is started and cancelled by name string, so the method name
    /// must stay as it is.
    /// </summary>
    public void order_bar2() // starting bar for order fulfillment from 2nd character
    {
        if (Characters[1].activeSelf == true)
        {
            bars[1] = bars[1] - barsdecreasing[1];
            Character1Dialog[1].barimage.fillAmount = bars[1];
        }
        else
        {
            Character1Dialog[1].barimage.fillAmount = 1;
        }
        if (bars[1] > 0.5f)
        {
            Character1Dialog[1].happy.SetActive(true);
            Character1Dialog[1].angry.SetActive(false);
            Character1Dialog[1].sad.SetActive(false);
        }
        else if (bars[1] <= 0.5f && bars[1] > 0.2f)
        {
            Character1Dialog[1].happy.SetActive(false);
            Character1Dialog[1].angry.SetActive(false);
            Character1Dialog[1].sad.SetActive(true);
        }
        else if (bars[1] <= 0.2f)
        {
            Character1Dialog[1].happy.SetActive(false);
            Character1Dialog[1].sad.SetActive(false);
            Character1Dialog[1].angry.SetActive(true);
        }
        if (bars[1] <= 0.0f)
        {
            characterFirstAnimation[1].SetActive(false);
            characterLastAnimation[1].SetActive(true);
            Character1Dialog[1].bubblesposition.SetActive(false);
            for (int i = 0; i < 11; i++)
            {
                Character1Dialog[1].bubble0[i].SetActive(false);
                Character1Dialog[1].bubble1[i].SetActive(false);
                Character1Dialog[1].bubble2[i].SetActive(false);
                Character1Dialog[1].bubble3[i].SetActive(false);
                Character1Dialog[1].bubble4[i].SetActive(false);
                Character1Dialog[1].bubble5[i].SetActive(false);
            }
            bars[1] = 1.0f;
            CancelInvoke("order_bar2");
            characterbubblecheck[1] = true;
            finalemotions[1].emotions[0].SetActive(false);
            finalemotions[1].emotions[1].SetActive(false);
            finalemotions[1].emotions[2].SetActive(true);
            if (billPayments[1] > 0)
            {
                coins[1].SetActive(true);
                characterbubblecheck[1] = false;
            }
        }
    }

    /// <summary>
    /// Same timer for customer 2, started in levelstart and cancelled in disable_character or on
    /// its own timeout.
    /// </summary>
    public void order_bar3() // starting bar for order fulfillment from 3rd character
    {
        if (Characters[2].activeSelf == true)
        {
            bars[2] = bars[2] - barsdecreasing[2];
            Character1Dialog[2].barimage.fillAmount = bars[2];
        }
        else
        {
            Character1Dialog[2].barimage.fillAmount = 1;
        }
        if (bars[2] > 0.5f)
        {
            Character1Dialog[2].happy.SetActive(true);
            Character1Dialog[2].angry.SetActive(false);
            Character1Dialog[2].sad.SetActive(false);
        }
        else if (bars[2] <= 0.5f && bars[2] > 0.2f)
        {
            Character1Dialog[2].happy.SetActive(false);
            Character1Dialog[2].angry.SetActive(false);
            Character1Dialog[2].sad.SetActive(true);
        }
        else if (bars[2] <= 0.2f)
        {
            Character1Dialog[2].happy.SetActive(false);
            Character1Dialog[2].sad.SetActive(false);
            Character1Dialog[2].angry.SetActive(true);
        }
        if (bars[2] <= 0.0f)
        {
            characterFirstAnimation[2].SetActive(false);
            characterLastAnimation[2].SetActive(true);
            Character1Dialog[2].bubblesposition.SetActive(false);
            for (int i = 0; i < 11; i++)
            {
                Character1Dialog[2].bubble0[i].SetActive(false);
                Character1Dialog[2].bubble1[i].SetActive(false);
                Character1Dialog[2].bubble2[i].SetActive(false);
                Character1Dialog[2].bubble3[i].SetActive(false);
                Character1Dialog[2].bubble4[i].SetActive(false);
                Character1Dialog[2].bubble5[i].SetActive(false);
            }
            bars[2] = 1.0f;
            CancelInvoke("order_bar3");
            characterbubblecheck[2] = true;
            finalemotions[2].emotions[0].SetActive(false);
            finalemotions[2].emotions[1].SetActive(false);
            finalemotions[2].emotions[2].SetActive(true);
            if (billPayments[2] > 0)
            {
                coins[2].SetActive(true);
                characterbubblecheck[2] = false;
            }
        }
    }

    /// <summary>
    /// Same timer for customer 3, the last of the four patience slots.
    /// </summary>
    public void order_bar4() // starting bar for order fulfillment from 4th character
    {
        if (Characters[3].activeSelf == true)
        {
            bars[3] = bars[3] - barsdecreasing[3];
            Character1Dialog[3].barimage.fillAmount = bars[3];
        }
        else
        {
            Character1Dialog[3].barimage.fillAmount = 1;
        }
        if (bars[3] > 0.5f)
        {
            Character1Dialog[3].happy.SetActive(true);
            Character1Dialog[3].angry.SetActive(false);
            Character1Dialog[3].sad.SetActive(false);
        }
        else if (bars[3] <= 0.5f && bars[3] > 0.2f)
        {
            Character1Dialog[3].happy.SetActive(false);
            Character1Dialog[3].angry.SetActive(false);
            Character1Dialog[3].sad.SetActive(true);
        }
        else if (bars[3] <= 0.2f)
        {
            Character1Dialog[3].happy.SetActive(false);
            Character1Dialog[3].sad.SetActive(false);
            Character1Dialog[3].angry.SetActive(true);
        }
        if (bars[3] <= 0.0f)
        {
            characterFirstAnimation[3].SetActive(false);
            characterLastAnimation[3].SetActive(true);
            Character1Dialog[3].bubblesposition.SetActive(false);
            for (int i = 0; i < 11; i++)
            {
                Character1Dialog[3].bubble0[i].SetActive(false);
                Character1Dialog[3].bubble1[i].SetActive(false);
                Character1Dialog[3].bubble2[i].SetActive(false);
                Character1Dialog[3].bubble3[i].SetActive(false);
                Character1Dialog[3].bubble4[i].SetActive(false);
                Character1Dialog[3].bubble5[i].SetActive(false);
            }
            bars[3] = 1.0f;
            CancelInvoke("order_bar4");
            characterbubblecheck[3] = true;
            finalemotions[3].emotions[0].SetActive(false);
            finalemotions[3].emotions[1].SetActive(false);
            finalemotions[3].emotions[2].SetActive(true);
            if (billPayments[3] > 0)
            {
                coins[3].SetActive(true);
                characterbubblecheck[3] = false;
            }
        }
    }

    /// <summary>
    /// Runs each second. A slot is sent round again when its leaving animation shows,
    /// finalcharacters is inactive, its arrival animation is off and its check flag is true. Hiding
    /// the leaving animation first keeps the next tick from starting a second characterDelay for
    /// the same slot.
    /// </summary>
    public void loopcharacters() //to handle make sure the charactesr don come backup until the order is fullfilled
    {
        if(characterLastAnimation[0].activeSelf == true && finalcharacters[0].activeSelf == false && 
            characterFirstAnimation[0].activeSelf == false && characterbubblecheck[0] == true)
        {
            characterLastAnimation[0].SetActive(false);
            characterDelayCoroutines[0] = StartCoroutine(characterDelay(0));
        }

        if (characterLastAnimation[1].activeSelf == true && finalcharacters[1].activeSelf == false &&
            characterFirstAnimation[1].activeSelf == false && characterbubblecheck[1] == true)
        {
            characterLastAnimation[1].SetActive(false);
            characterDelayCoroutines[1] = StartCoroutine(characterDelay(1));
        }

        if (characterLastAnimation[2].activeSelf == true && finalcharacters[2].activeSelf == false &&
            characterFirstAnimation[2].activeSelf == false  && characterbubblecheck[2] == true)
        {
            characterLastAnimation[2].SetActive(false);
            characterDelayCoroutines[2] = StartCoroutine(characterDelay(2));
        }

        if (characterLastAnimation[3].activeSelf == true && finalcharacters[3].activeSelf == false && 
            characterFirstAnimation[3].activeSelf == false  && characterbubblecheck[3] == true)
        {
            characterLastAnimation[3].SetActive(false);
            characterDelayCoroutines[3] = StartCoroutine(characterDelay(3));
        }
        // Orders go out in the same tick. A customer whose arrival animation turned on between
        // ticks gets its order on the next tick, up to a second later.
        levelstart();
    }

    /// <summary>
    /// Coin tap for customer num: moves the bill into coinsEarned and xpEarned, zeroes it, and
    /// frees the slot for loopcharacters. Example: coinsEarned 30 with levelTotalCoins 120 gives a
    /// fill of 0.25. delaySound hides the coin animation after a second.
    /// </summary>
    public void button(int num) //to count the coins of the coresponding character
    {
        
        characterbubblecheck[num] = true;
        coins[num].SetActive(false);
        coinsAnimation[num].SetActive(true);
        StartCoroutine(delaySound(coinsAnimation[num]));
        coinsEarned = coinsEarned + billPayments[num];
        print("Coins Eraned " + coinsEarned);
        xpEarned = xpEarned + billPayments[num];
        billPayments[num] = 0;
        coinsFilled.fillAmount = (float)coinsEarned / levelTotalCoins;
        xpFilled.fillAmount = (float)xpEarned / levelTotalCoins;
        if (BG.snd == true)
        {
            CoinsSound.SetActive(true);
            StartCoroutine(delaySound(CoinsSound));
        }
    }

    /// <summary>
    /// With a network connection, shows the first available interstitial from MyAds in a fixed
    /// order. It then opens the pause panel and sets Time.timeScale to 0, which halts the repeating
    /// invokes and the WaitForSeconds coroutines until ResumeButton.
    /// </summary>
    public void pauseButton() // UI enable
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (MyAds.instance.IsUnityInterstitalAvailable())
            {
                MyAds.instance.UnityInterstitial();
            }
            else if (MyAds.Instance.IsAdmobInterstitalAvailable())
            {
                MyAds.Instance.AdmobInterstitial();
            }

            else if (MyAds.Instance.IsChartBoostInterstitialAvailable())
            {
                MyAds.Instance.ChartboostInterstitial();
            }
        }
        PausePanel.SetActive(true);
        Time.timeScale = 0.0f;
    }

    /// <summary>
    /// Time.timeScale is global and survives scene loads, so it is set back to 1 before leaving;
    /// otherwise the next scene would start frozen after a pause. This ad order checks a different
    /// provider first than pauseButton does.
    /// </summary>
    public void HomeButton() // change scene to Main Menu
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (MyAds.instance.IsAdmobInterstitalAvailable())
            {
                MyAds.instance.AdmobInterstitial();
            }

            else if (MyAds.Instance.IsUnityInterstitalAvailable())
            {
                MyAds.Instance.UnityInterstitial();
            }

            else if (MyAds.Instance.IsChartBoostInterstitialAvailable())
            {
                MyAds.Instance.ChartboostInterstitial();
            }
        }
        Time.timeScale = 1.0f;
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// No ad on restart. Reloading the scene runs Start again with fresh state.
    /// </summary>
    public void RestartButton() // reload the gameplay scene
    {
        Time.timeScale = 1.0f;
        SceneManager.LoadScene("GamePlay");
    }

    /// <summary>
    /// Same ad order and time reset as HomeButton, then opens level selection.
    /// </summary>
    public void levelSelectionButton()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (MyAds.instance.IsAdmobInterstitalAvailable())
            {
                MyAds.instance.AdmobInterstitial();
            }

            else if (MyAds.Instance.IsUnityInterstitalAvailable())
            {
                MyAds.Instance.UnityInterstitial();
            }

            else if (MyAds.Instance.IsChartBoostInterstitialAvailable())
            {
                MyAds.Instance.ChartboostInterstitial();
            }
        }
        Time.timeScale = 1.0f;
        SceneManager.LoadScene("LevelSelection");
    }

    /// <summary>
    /// Restores normal speed, so invokes and coroutines continue where they stopped.
    /// </summary>
    public void ResumeButton() // to resume game from UI
    {
        Time.timeScale = 1.0f;
        PausePanel.SetActive(false);
    }

    /// <summary>
    /// Called once a second. When time runs out, it freezes the game, which also stops further
    /// invokes, and judges the level on collected coins only: at least 20% of levelTotalCoins
    /// passes. Example: with a target of 200, 40 collected coins pass and 39 fail.
    /// </summary>
    public void levelTime() //to decrease the level time with every passing sec and check if level complete or failed
    {
        Lvltime = Lvltime - Lvltimedecrease;
        Leveltime.fillAmount = Lvltime;

        if(Lvltime <= 0.0f)
        {
            if (BG.snd == true)
            {
                levelCompleteSound.gameObject.SetActive(true);
            }
            Time.timeScale = 0;
            float xpPercent = (float)coinsEarned / levelTotalCoins;
            // On failure, only collected coins are added to the saved MYXP total, and open bills
            // are dropped. The three texts are found by child positions 6, 7 and 8, so the panel
            // hierarchy must keep that order.
            if (xpPercent < 0.20f)
            {

                levelFailed.gameObject.SetActive(true);
                int MYXP = PlayerPrefs.GetInt(Constants.MYXP);
                PlayerPrefs.SetInt(Constants.MYXP, MYXP + coinsEarned);
                levelFailed.transform.GetChild(0).transform.GetChild(6).GetComponent<Text>().text = coinsEarned.ToString();
                levelFailed.transform.GetChild(0).transform.GetChild(7).GetComponent<Text>().text = xpEarned.ToString();
                levelFailed.transform.GetChild(0).transform.GetChild(8).GetComponent<Text>().text = PlayerPrefs.GetInt(Constants.MYXP).ToString();
            }
            else if (xpPercent >= 0.20f)
            {
                // On success, the coin icons are hidden and every open bill is added to both
                // totals before saving, so uncollected payments still count.
                foreach(var x in coins)
                {
                    x.SetActive(false);
                }
                foreach(int i in billPayments)
                {
                    coinsEarned = coinsEarned + i;
                    xpEarned = xpEarned + i;
                }
                int MYXP = PlayerPrefs.GetInt(Constants.MYXP);
                PlayerPrefs.SetInt(Constants.MYXP, MYXP + coinsEarned);
                levelSuccess.transform.GetChild(0).transform.GetChild(7).GetComponent<Text>().text = coinsEarned.ToString();
                levelSuccess.transform.GetChild(0).transform.GetChild(8).GetComponent<Text>().text = xpEarned.ToString();
                levelSuccess.transform.GetChild(0).transform.GetChild(9).GetComponent<Text>().text = PlayerPrefs.GetInt(Constants.MYXP).ToString();
                levelSuccess.gameObject.SetActive(true);
                // Stars come from xpEarned after the open bills are added: the ratio times 3,
                // truncated, then capped at 3. Example: xpEarned 150 of 200 gives 2.25, so 2
                // stars.
                int stars = (int)((float)xpEarned / levelTotalCoins * 3f);
                // The unlock count grows by one only when this level is beyond the saved count, so
                // replaying an earlier level leaves it unchanged.
                if (level > PlayerPrefs.GetInt(Constants.Unlocked_levels))
                {
                    int Unlocked_levels = PlayerPrefs.GetInt(Constants.Unlocked_levels);
                    PlayerPrefs.SetInt(Constants.Unlocked_levels, Unlocked_levels + 1);
                }
                if (stars > 3)
                {
                    stars = 3;
                }
                // Best stars per level are stored under the Unlocked_levels key followed by the
                // level number, and this value is only ever raised.
                if (PlayerPrefs.GetInt(Constants.Unlocked_levels + level, 0) < stars)
                {
                    PlayerPrefs.SetInt(Constants.Unlocked_levels + level, stars);
                    Debug.Log(level + stars);
                }
            }
        }
    }

    /// <summary>
    /// plateNum is 1-based here: 1–3 clear burger plates 0–2, and 4–7 map to hotdog plate plateNum
    /// − 4. The plate's item number is taken off xpEarned while coinsEarned is untouched; the
    /// dustbin then shows for 1.5 s via delaybin.
    /// </summary>
    public void DustbinPlates(int plateNum) //to delete and error made with the burger or hotdog
    {
        if(plateNum <= 3)
        {
            
            for (int i = 0; i < 5; i++)
                {
                burgerd[plateNum - 1].burger[i].SetActive(false);
                burgerbunOk[plateNum - 1] = true;
                }
            xpEarned = xpEarned - burgerNum[plateNum - 1];
            burgerNum[plateNum - 1] = 0;
            dustbin.gameObject.SetActive(true);
            StartCoroutine("delaybin");
        }
        else if(plateNum > 3 && plateNum < 8)
        {
            for (int i = 0; i < 5; i++)
            {
                hotdogd[plateNum - 4].hotdog[i].SetActive(false);
                hotdogbunOk[plateNum - 4] = true;
            }
            dustbin.gameObject.SetActive(true);
            xpEarned = xpEarned - hotdogNum[plateNum - 4];
            hotdogNum[plateNum - 4] = 0;
            StartCoroutine("delaybin");
        }
    }

    /// <summary>
    /// Throws away a burnt item from a pan: 1–3 address burger pans 0–2, and values above 3 address
    /// hotdog pan pattynum − 4. The pan is freed and xpEarned drops by 2; the dustbin flash runs
    /// whatever the value of pattynum.
    /// </summary>
    public void dustbiunPatty(int pattynum, Vector3 position)//to dispose error patty
    {
        if(pattynum <= 3 && pattynum > 0)
        {
            burgerd[pattynum-1].patty[2].transform.position = position;
            burgerd[pattynum-1].patty[2].SetActive(false);
            burgerOk[pattynum-1] = true;
            xpEarned = xpEarned - 2;
        }
        else if(pattynum > 3)
        {
            hotdogd[pattynum-4].patty[2].transform.position = position;
            hotdogd[pattynum-4].patty[2].SetActive(false);
            hotdogOk[pattynum-4] = true;
            xpEarned = xpEarned - 2;
        }
        dustbin.gameObject.SetActive(true);
        StartCoroutine("delaybin");
    }

	#region Coroutines

	/// <summary>
	/// Burn timer for burger pan num (0–2). After burgerBurnTime the cooked patty is swapped for
	/// the burnt one, unless StopBurgerBurn cancelled the timer first.
	/// </summary>
	IEnumerator burgerburn(int num) // to burn the food
	{
        
        yield return new WaitForSeconds(burgerBurnTime);
        Debug.Log(num + " burger burn");
        burgerd[num].patty[1].SetActive(false);
        burgerd[num].patty[2].SetActive(true);
        
    }

	/// <summary>
	/// Same as burgerburn for hotdog pan num (0–2), the index left after StartHotdogBurn subtracts
	/// 3.
	/// </summary>
	IEnumerator hotdogburn(int num) // to burn the food
	{
        
        yield return new WaitForSeconds(hotDogBurnTime);
        hotdogd[num].patty[1].SetActive(false);
        hotdogd[num].patty[2].SetActive(true);
    }

	/// <summary>
	/// Ends a fries batch: swaps the cooking visuals for the finished ones, switches the frying
	/// sound off even when sound is disabled, and lets chps start again.
	/// </summary>
	IEnumerator chipsdelay() // time taken to cook chips
	{
        yield return new WaitForSeconds(chipsCookTime);
        chips[1].SetActive(false);
        chips[2].SetActive(false);
        chips[3].SetActive(true);
        chips[4].SetActive(true);
        fryingSound.gameObject.SetActive(false);
        chipsok = true;
	}

	/// <summary>
	/// num is 1-based, as passed by burgerPatty. After burgerCookTime the raw patty turns cooked;
	/// the burn timer is separate and is not started here.
	/// </summary>
	IEnumerator cookBurger(int num) // to cook the food
	{
        yield return new WaitForSeconds(burgerCookTime);
        burgerd[num - 1].patty[0].SetActive(false);
        burgerd[num - 1].patty[1].SetActive(true);
    }

	/// <summary>
	/// Same as cookBurger for hotdog pans, with a 1-based num from hotdogPatty.
	/// </summary>
	IEnumerator cookHotdog(int num) // to cook the food
	{
        yield return new WaitForSeconds(hotDogCookTime);
        hotdogd[num - 1].patty[0].SetActive(false);
        hotdogd[num - 1].patty[1].SetActive(true);
    }

	/// <summary>
	/// Brings a table topping back half a second after it was used.
	/// </summary>
	IEnumerator leaftomatoenable(GameObject other) // to deliver more than one things together
	{
        yield return new WaitForSeconds(0.5f);
        other.SetActive(true);
    }

	/// <summary>
	/// Returns a delivered drink object to view half a second after delivery.
	/// </summary>
	IEnumerator drinkdelay(int thingnumber) // to deliver more than one things together
	{
        yield return new WaitForSeconds(0.5f);
        deliverOther[thingnumber].GetComponent<Animator>().Play("");
        deliverOther[thingnumber].SetActive(true);
        Debug.Log(deliverOther[thingnumber].name);

    }

    /// <summary>
    /// Staggered first arrivals: slot 0 at 0.5 s, slot 3 at 7.5 s, slot 1 at 11 s and slot 2 at 16
    /// s after Start. All waits use scaled time, so a pause delays them.
    /// </summary>
    IEnumerator firstanimationstart() // after the game level is started the character first animation start
	{
        yield return new WaitForSeconds(0.5f);
        characterFirstAnimation[0].SetActive(true);
        yield return new WaitForSeconds(7f);
        characterFirstAnimation[3].SetActive(true);
        yield return new WaitForSeconds(3.5f);
        characterFirstAnimation[1].SetActive(true);
        yield return new WaitForSeconds(5f);
        characterFirstAnimation[2].SetActive(true);
    }

    /// <summary>
    /// Hides the dustbin 1.5 s after a throw. It is started by name, so each throw starts its own
    /// timer.
    /// </summary>
    IEnumerator delaybin() // to make dustbin on display for some time
	{
        yield return new WaitForSeconds(1.5f);
        dustbin.gameObject.SetActive(false);
    }

    /// <summary>
    /// Re-arrival for a recycled customer after characterDelayTime; levelstart gives the new order
    /// on a later tick. The handle stored by loopcharacters stops the coroutine once its work is
    /// done.
    /// </summary>
    IEnumerator characterDelay(int characternum) // to loop the character second animation
	{
        yield return new WaitForSeconds(characterDelayTime);
        characterFirstAnimation[characternum].SetActive(true);
        StopCoroutine(characterDelayCoroutines[characternum]);
    }

    /// <summary>
    /// Hides the coin animation for customer num after one second.
    /// </summary>
    IEnumerator Coinsdelay(int num) // to hide the coins animation after a second
	{
        yield return new WaitForSeconds(1);
        coinsAnimation[num].SetActive(false);
    }

    /// <summary>
    /// Hides any object after one second, so one-shot sounds and the coin animation can be enabled
    /// again next time.
    /// </summary>
    IEnumerator delaySound(GameObject other) // to disable the object after a second
    {
        yield return new WaitForSeconds(1f);
        other.gameObject.SetActive(false);
    }
	#endregion

	#region variable struct
	//biggest struct
	[System.Serializable]
    public class burgers
    {
        /// <summary>
        /// Serializable so the Inspector can fill it; one entry per burger slot, with the part and
        /// patty layouts described on burgerd. PanIntiailPoint is where BurgerSidePatty returns a
        /// cooked patty.
        /// </summary>
        public string name;
        public GameObject[] burger;
        public GameObject[] patty;
        /// <summary>
        /// Side-pan copy of the patty; a side slot is free only when both the burger and the hotdog
        /// copy are inactive.
        /// </summary>
        public GameObject sidepatty;
        public GameObject PanIntiailPoint;
        public GameObject SidePanInitialPoint;
    }

    //biggest struct
    [System.Serializable]
    public class hotdogs
    {
        /// <summary>
        /// Same shape as burgers for hotdog slots; the hotdog[] parts are listed on hotdogd.
        /// </summary>
        public string name;
        public GameObject[] hotdog;
        public GameObject[] patty;
        public GameObject sidepatty;
        public GameObject PanIntiailPoint;
        public GameObject SidePanInitialPoint;
    }

    /// <summary>
    /// Order UI per customer: layout 0 uses bubble0, layout 1 uses bubble1 and bubble2, and layout
    /// 2 uses bubble3 to bubble5. Each array is indexed by item position and needs at least 11
    /// entries, because a timeout clears 11.
    /// </summary>
    [System.Serializable]
    public class Dialogthings // struct for assigning orders
    {
        public string name;
        public GameObject[] bubble0;
        public GameObject[] bubble1;
        public GameObject[] bubble2;
        public GameObject[] bubble3;
        public GameObject[] bubble4;
        public GameObject[] bubble5;
        public GameObject bubblesposition;
        /// <summary>
        /// Patience fill shown by order_bar; happy, sad and angry are the live faces it switches.
        /// </summary>
        public Image barimage;
        public GameObject happy;
        public GameObject sad;
        public GameObject angry;
    }

    /// <summary>
    /// Three end-of-visit faces: index 0 for a bar above 0.5, 1 for the middle band, and 2 for 0.2
    /// or below and for timeouts.
    /// </summary>
    [System.Serializable]
    public class characterfinalemotions
    {
        public string name;
        public GameObject[] emotions;
    }

    [System.Serializable]
    public class Store //struct of items we have for our restaurant
    {
        //pan
        public string name;
        /// <summary>
        /// Equipment objects per kind, enabled in Start up to the owned count; owned coffee also
        /// enables deliverOther entries from index 3.
        /// </summary>
        public GameObject[] burgerpans;
        public GameObject[] hotdogpans;
        public GameObject[] drinks;
        public GameObject[] coffee;
        public GameObject[] burgerplates;
        public GameObject[] hotdogplates;
        public GameObject[] sidepans;
        public GameObject[] cofee_cups;

    }
    #endregion
}
