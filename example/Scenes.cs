// Builds each scene's objects in code, as the engine would load them from its scene files: just the
// objects, names, tags, children, colliders and values that the scripts look up or are handed.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Engine.Load runs each builder and only afterwards calls Awake and OnEnable on scripts of active
/// objects, so every field set here is in place before those scripts wake; scripts on objects made
/// inactive are not woken by the load.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each Spot call raises this by 300 before using it, and nothing resets it, not even
    /// Engine.Reset, so spot x positions keep growing across scenes and restarts: the first spot is
    /// at x 300, the next at 600.
    /// </summary>
    static float nextSpot;

    /// <summary>
    /// RequestLoad throws for any scene name missing here; registering a name again replaces its
    /// builder.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Splash", Splash);
        Engine.RegisterScene("MainMenu", MainMenu);
        Engine.RegisterScene("LevelSelection", LevelSelection);
        Engine.RegisterScene("Store", Store);
        Engine.RegisterScene("GamePlay", GamePlay);
    }

    /// <summary>A new object under parent, at the parent's place.</summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent);
            // The position is copied once, so a child starts at its parent's place but does not
            // follow later moves made through this code.
            go.transform.position = parent.position;
        }
        go.SetActive(active);
        return go;
    }

    /// <summary>A new object on a place of its own, with a trigger box when it is touched.</summary>
    static GameObject Spot(string name, Transform parent, bool active = true, bool collider = true)
    {
        GameObject go = Make(name, parent, active);
        // The += runs before the Vector3 is built: with nextSpot at 600, the object lands at x 900
        // and nextSpot becomes 900.
        go.transform.position = new Vector3(nextSpot += 300f, 0f, 0f);
        // Holders pass false here when a child object carries the collider instead.
        if (collider)
            go.AddComponent<Collider2D>();
        return go;
    }

    static Button MakeButton(string name, Transform parent, UnityAction action, bool interactable = true, bool active = true)
    {
        // A button made with interactable false cannot be pressed through Host's click command.
        Button button = Make(name, parent, active).AddComponent<Button>();
        button.interactable = interactable;
        button.onClick.AddListener(action);
        return button;
    }

    static Text MakeText(string name, Transform parent, string value = "")
    {
        Text text = Make(name, parent).AddComponent<Text>();
        text.text = value;
        return text;
    }

    static Image MakeImage(string name, Transform parent)
    {
        return Make(name, parent).AddComponent<Image>();
    }

    static void Splash()
    {
        CompanySplash splash = Make("CompanySplash").AddComponent<CompanySplash>();
        splash.GameSplash = Make("GameSplash", splash.transform, false);
        splash.NextScene = "MainMenu";
    }

    static void MainMenu()
    {
        GameObject bg = Make("BGSound");
        // The tag and the AudioSource are set on the same object as BGSoundScript.
        bg.tag = "BGSOUND";
        bg.AddComponent<AudioSource>();
        bg.AddComponent<BGSoundScript>();
        Make("Ads").AddComponent<MyAds>();
        MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
        // Index 0 is Music On and index 1 is Music Off.
        menu.image = new[] { Make("Music On", menu.transform), Make("Music Off", menu.transform) };
        menu.coinstext = MakeText("Coins", menu.transform);
        MakeButton("Play", menu.transform, menu.onStart);
        MakeButton("Store", menu.transform, menu.Store);
        MakeButton("Sound", menu.transform, menu.sound);
        MakeButton("RateUs", menu.transform, menu.RateUs);
        MakeButton("MoreApps", menu.transform, menu.MoreApps);
    }

    static void LevelSelection()
    {
        LevelSelection selection = Make("LevelSelection").AddComponent<LevelSelection>();
        selection.levels = new Button[50];
        for (int n = 1; n <= 50; n++)
        {
            // A for-loop variable is shared by all iterations, so without this copy every lambda
            // would see n after the loop, 51; each button gets its own level from 1 to 50.
            int level = n;
            // All fifty level buttons start out not interactable; index n - 1 in levels matches
            // button Level n.
            Button button = MakeButton("Level " + n, selection.transform, () => selection.levelSelectBUttons(level), false);
            Make("Done", button.transform, false);
            Make("Level Image", button.transform);
            for (int star = 1; star <= 3; star++)
                Make("Star " + star, button.transform, false);
            MakeText("Level Number", button.transform, n.ToString());
            // The price text sits two levels down, at Price Tag, then Coin, then Price.
            MakeText("Price", Make("Coin", Make("Price Tag", button.transform).transform).transform);
            selection.levels[n - 1] = button;
        }
        MakeButton("Back", selection.transform, selection.backButton);
    }

    static void Store()
    {
        StoreScript store = Make("Store").AddComponent<StoreScript>();
        // The array order fixes the index passed to butButton: 0 is Burger Pan and 6 is Side Pan.
        string[] names = { "Burger Pan", "Burger Plate", "Hotdog Pan", "Hotdog Plate", "Coffee", "Drink", "Side Pan" };
        store.items = new Button[names.Length];
        store.Storeitem = new StoreScript.Storeitems[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            int item = i;
            // Only the first three items, the two burger items and Hotdog Pan, start interactable.
            Button button = MakeButton(names[i], store.transform, () => store.butButton(item), i < 3);
            store.items[i] = button;
            store.Storeitem[i] = new StoreScript.Storeitems
            {
                name = names[i],
                Count = MakeText("Count", button.transform),
                Price = MakeText("Price", button.transform),
                dot = Enumerable.Range(1, 3).Select(d => Make("Dot " + d, button.transform, false)).ToArray()
            };
        }
        store.CoinsText = MakeText("Coins", store.transform);
        MakeButton("Back", store.transform, store.back);
    }

    static GameObject Draggable(GameObject go, GamePlay gameplay)
    {
        // Spot objects already carry a Collider2D, so the check keeps the object at a single
        // collider.
        go.AddComponent<DragObject>().gameplay = gameplay;
        if (go.GetComponent<Collider2D>() == null)
            go.AddComponent<Collider2D>();
        return go;
    }

    static GameObject[] Sounds(Transform parent, params string[] names)
    {
        return names.Select(n => Make(n, parent, false)).ToArray();
    }

    static GameObject ResultPanel(string name, string board, int firstValue, GamePlay gameplay, Transform parent)
    {
        GameObject panel = Make(name, parent, false);
        Transform boardTransform = Make(board, panel.transform).transform;
        // The count of decoration children comes from firstValue: seven on Level Success and six
        // on Level Failed.
        for (int i = 0; i < firstValue; i++)
            Make("Decoration " + (i + 1), boardTransform);
        MakeText("Coins Earned", boardTransform);
        MakeText("XP Earned", boardTransform);
        MakeText("Total Coins", boardTransform);
        // The Home, Restart and Levels buttons sit on the panel itself, not on the board.
        PanelButtons(panel.transform, gameplay);
        return panel;
    }

    static void PanelButtons(Transform panel, GamePlay gameplay)
    {
        MakeButton("Home", panel, gameplay.HomeButton);
        MakeButton("Restart", panel, gameplay.RestartButton);
        MakeButton("Levels", panel, gameplay.levelSelectionButton);
    }

    static void GamePlay()
    {
        Transform canvas = Make("Canvas").transform;
        GamePlay game = Make("GamePlay", canvas).AddComponent<GamePlay>();
        // These rates and times reach GamePlay before its Awake, since the whole scene is built
        // first.
        game.BasicLvltime = 60f;
        game.basicThingsRate = 10;
        game.basicDrinksRate = 5;
        game.basicExtraRate = 5;
        game.characterDelayTime = 2f;
        GameObject sound = Make("Gameplay Sound", canvas);
        sound.tag = "gameplaysound";
        sound.AddComponent<AudioSource>();
        game.Leveltime = MakeImage("Level Time", canvas);
        game.coinsFilled = MakeImage("Coins Bar", canvas);
        game.xpFilled = MakeImage("XP Bar", canvas);
        MakeButton("Pause", canvas, game.pauseButton);
        Transform panel = Make("Panel", canvas).transform;

        MakeButton("Burger", panel, game.burgerbutton);
        MakeButton("Burger Patty", panel, game.burgerPatty);
        // Both hotdog buttons are interactable but start on inactive objects.
        game.hotdogbtn = MakeButton("Hotdog", panel, game.hotdogbutton, true, false).gameObject;
        game.hotdogpattybtn = MakeButton("Hotdog Patty", panel, game.hotdogPatty, true, false).gameObject;

        GamePlay.Store store = game.StoreManagement = new GamePlay.Store { name = "Kitchen" };
        store.burgerpans = new GameObject[3];
        store.hotdogpans = new GameObject[3];
        store.burgerplates = new GameObject[3];
        store.hotdogplates = new GameObject[3];
        store.sidepans = new GameObject[3];
        // Every kitchen array has three slots, one per pan position; slot k holds burger pan k + 1
        // and hotdog pan k + 1.
        game.burgerd = new GamePlay.burgers[3];
        game.hotdogd = new GamePlay.hotdogs[3];
        game.sidepanpatty = new GameObject[3];
        game.sidepanhotdogpatty = new GameObject[3];
        string[] burgerLayers = { "bun", "cheese", "patty", "lettuce", "tomato slice" };
        string[] hotdogLayers = { "bun", "bun top", "sausage", "ketchup", "mustard" };
        for (int k = 0; k < 3; k++)
        {
            int n = k + 1;
            // The pan holder is a spot without a collider; its child "pan n", made at the same x,
            // carries the collider and becomes PanIntiailPoint.
            Transform pan = (store.burgerpans[k] = Spot("Burger Pan " + n, panel, false, false)).transform;
            GameObject panSpot = Make("pan " + n, pan);
            panSpot.AddComponent<Collider2D>();
            Transform hotdogPan = (store.hotdogpans[k] = Spot("Hotdog Pan " + n, panel, false, false)).transform;
            // Hotdog pan points are numbered n + 3, so for k = 0 the names are "pan 1" for the
            // burger pan and "pan 4" for the hotdog pan.
            GameObject hotdogPanSpot = Make("pan " + (n + 3), hotdogPan);
            hotdogPanSpot.AddComponent<Collider2D>();
            Transform side = (store.sidepans[k] = Spot("Side Pan " + n, panel, false, false)).transform;
            // Side pan points are named "sidepan", "sidepan (1)" and "sidepan (2)".
            GameObject sideSpot = Make(k == 0 ? "sidepan" : "sidepan (" + k + ")", side);
            sideSpot.AddComponent<Collider2D>();
            game.sidepanpatty[k] = Draggable(Make("sidepanpatty 2 (" + n + ")", side, false), game);
            game.sidepanhotdogpatty[k] = Draggable(Make("sidepanhotdog_patty 2 (" + n + ")", side, false), game);
            // The first patty of each pan is a plain object, while the second and third can be
            // dragged; the burger and hotdog of slot k share the same side pan point.
            game.burgerd[k] = new GamePlay.burgers
            {
                name = "Burger " + n,
                patty = new[] { Make(n + " patty 1", pan, false), Draggable(Make(n + " patty 2", pan, false), game), Draggable(Make(n + " patty 3", pan, false), game) },
                sidepatty = game.sidepanpatty[k],
                PanIntiailPoint = panSpot,
                SidePanInitialPoint = sideSpot
            };
            // The second hotdog patty's name uses n + 3 ("4 hotdog_patty 2" for slot 0), while the
            // first and third use n.
            game.hotdogd[k] = new GamePlay.hotdogs
            {
                name = "Hotdog " + n,
                patty = new[] { Make(n + " hotdog_patty 1", hotdogPan, false), Draggable(Make((n + 3) + " hotdog_patty 2", hotdogPan, false), game), Draggable(Make(n + " hotdog_patty 3", hotdogPan, false), game) },
                sidepatty = game.sidepanhotdogpatty[k],
                PanIntiailPoint = hotdogPanSpot,
                SidePanInitialPoint = sideSpot
            };
            store.burgerplates[k] = Spot("Burger Plate " + n, panel, false, false);
            // Burger plates are named Plate 1 to 3 and hotdog plates Plate 4 to 6; each plate is
            // made at its holder's x and gets its collider from Draggable.
            game.burgerd[k].burger = Plate(game, "Plate " + n, store.burgerplates[k].transform, burgerLayers);
            store.hotdogplates[k] = Spot("Hotdog Plate " + n, panel, false, false);
            game.hotdogd[k].hotdog = Plate(game, "Plate " + (n + 3), store.hotdogplates[k].transform, hotdogLayers);
        }

        game.Tableleaf = Draggable(Spot("Leaf", panel), game);
        game.TableTomato = Draggable(Spot("tomato", panel), game);
        // The two sauces are draggable but are kept in no field.
        Draggable(Spot("red_sauce", panel), game);
        Draggable(Spot("yellow_sauce", panel), game);

        // The fourteen delivery slots are laid out as 0–2 drinks, 3–5 coffee cups, 6–7 chips and
        // 8–13 popcorn, so 3 + 3 + 2 + 6 = 14.
        game.deliverOther = new GameObject[14];
        store.drinks = new GameObject[4];
        // drinks[0] is the machine and drinks[1..3] hold the three cups, so drink k sits in
        // drinks[k + 1].
        store.drinks[0] = Make("Drink Machine", panel, false);
        for (int k = 0; k < 3; k++)
        {
            store.drinks[k + 1] = Spot("Drink " + (k + 1), panel, false, false);
            // The cup names are "drink1", "drink1 (1)" and "drink1 (2)"; each cup is made at its
            // holder's x.
            game.deliverOther[k] = Draggable(Make(k == 0 ? "drink1" : "drink1 (" + k + ")", store.drinks[k + 1].transform), game);
            game.deliverOther[k].AddComponent<Animator>();
        }
        store.coffee = new GameObject[3];
        for (int k = 0; k < 3; k++)
        {
            store.coffee[k] = Make("Coffee Machine " + (k + 1), panel, false);
            game.deliverOther[3 + k] = Draggable(Spot("coffee_cup (" + (k + 1) + ")", panel, false), game);
            game.deliverOther[3 + k].AddComponent<Animator>();
        }
        // This is a new array holding the same three objects as deliverOther[3] to [5].
        store.cofee_cups = game.deliverOther.Skip(3).Take(3).ToArray();

        game.chipsmachine = Make("Chips Machine", panel, false);
        MakeButton("Chips", game.chipsmachine.transform, game.chps);
        // chips[0] is the fryer and chips[1] and [2] are the frying stages; slots 3 and 4 are
        // filled just below.
        game.chips = new[] { Make("Fryer", game.chipsmachine.transform), Make("Frying 1", game.chipsmachine.transform, false), Make("Frying 2", game.chipsmachine.transform, false), null, null };
        // The chained assignment puts the same chips object in chips[3 + k] and deliverOther[6 +
        // k].
        for (int k = 0; k < 2; k++)
            game.chips[3 + k] = game.deliverOther[6 + k] = Draggable(Spot("chips " + (k + 1), game.chipsmachine.transform, false), game);
        game.Popcorns = Make("PopCorns", panel, false);
        // Popcorn names count from zero, PopCorn (0) to PopCorn (5); the spots are active but sit
        // under the inactive PopCorns object.
        for (int k = 0; k < 6; k++)
            game.deliverOther[8 + k] = Draggable(Spot("PopCorn (" + k + ")", game.Popcorns.transform), game);

        // The bin image is a spot with a collider that no field holds; the open bin is a separate
        // inactive object.
        Spot("DustBinImage", panel);
        game.dustbin = Make("Dustbin Open", panel, false);

        Customers(game, panel);

        Transform sounds = Make("Sounds", canvas).transform;
        // The names are listed in the same order as the six assignments below, and all six objects
        // start inactive.
        GameObject[] effects = Sounds(sounds, "Coins Sound", "Ketchup Sound", "Frying Sound", "Delivery Sound", "Level Complete Sound", "Drink Sound");
        game.CoinsSound = effects[0];
        game.ketchupSound = effects[1];
        game.fryingSound = effects[2];
        game.DeliverySound = effects[3];
        game.levelCompleteSound = effects[4];
        game.drinkSound = effects[5];

        // The pause panel gets Resume plus the same Home, Restart and Levels buttons as the result
        // panels.
        game.PausePanel = Make("Pause Panel", canvas, false);
        MakeButton("Resume", game.PausePanel.transform, game.ResumeButton);
        PanelButtons(game.PausePanel.transform, game);
        game.levelSuccess = ResultPanel("Level Success", "Success Board", 7, game, canvas);
        game.levelFailed = ResultPanel("Level Failed", "Failed Board", 6, game, canvas);
    }

    /// <summary>A plate on its holder's place with its five layers, all hidden.</summary>
    static GameObject[] Plate(GamePlay game, string name, Transform holder, string[] layers)
    {
        // The plate object carries a DragObject, a Collider2D and the burgerConditions added
        // below.
        GameObject plate = Draggable(Make(name, holder), game);
        GameObject[] things = layers.Select(l => Make(l, plate.transform, false)).ToArray();
        burgerConditions conditions = plate.AddComponent<burgerConditions>();
        conditions.gameplay = game;
        // Conditions get layers 2 to 4: patty, lettuce and tomato slice for a burger, or sausage,
        // ketchup and mustard for a hotdog; the caller keeps all five layers.
        conditions.burgerthings = new[] { things[2], things[3], things[4] };
        return things;
    }

    static void Customers(GamePlay game, Transform panel)
    {
        // Each bubble gets one inactive child per order, in this order, so there are 11 per
        // bubble.
        string[] orders = { "burger", "tomato burger", "leaf burger", "full burger", "drink", "coffee", "hotdog", "red hotdog", "yellow hotdog", "chips", "popcorn" };
        game.Characters = new GameObject[4];
        game.characterFirstAnimation = new GameObject[4];
        game.characterLastAnimation = new GameObject[4];
        game.finalcharacters = new GameObject[4];
        game.coins = new GameObject[4];
        game.coinsAnimation = new GameObject[4];
        game.Character1Dialog = new GamePlay.Dialogthings[4];
        game.finalemotions = new GamePlay.characterfinalemotions[4];
        for (int k = 0; k < 4; k++)
        {
            // slot is a per-iteration copy, so the coins buttons call button with 0 to 3 rather
            // than the final k.
            int slot = k, n = k + 1;
            // The customer spot has no collider; its character child gets one below.
            GameObject customer = game.characterFirstAnimation[k] = Spot("Customer " + n, panel, false, false);
            game.Characters[k] = Make("character" + n, customer.transform);
            game.Characters[k].AddComponent<Collider2D>();
            Transform bubbles = Make("Bubbles " + n, customer.transform, false).transform;
            // Six bubble lists of 11 children each make 66 order objects per customer, stored as
            // bubble0 to bubble5.
            GameObject[][] bubble = Enumerable.Range(0, 6).Select(b =>
            {
                Transform list = Make("bubble" + b, bubbles).transform;
                return orders.Select(o => Make(o, list, false)).ToArray();
            }).ToArray();
            Image bar = MakeImage("Patience " + n, customer.transform);
            game.Character1Dialog[k] = new GamePlay.Dialogthings
            {
                name = "Customer " + n,
                bubble0 = bubble[0], bubble1 = bubble[1], bubble2 = bubble[2],
                bubble3 = bubble[3], bubble4 = bubble[4], bubble5 = bubble[5],
                bubblesposition = bubbles.gameObject,
                barimage = bar,
                happy = Make("happy", bar.transform, false),
                sad = Make("sad", bar.transform, false),
                angry = Make("angry", bar.transform, false)
            };
            GameObject leaving = game.characterLastAnimation[k] = Make("Customer " + n + " Leaving", panel, false);
            game.finalemotions[k] = new GamePlay.characterfinalemotions
            {
                name = "Customer " + n,
                emotions = new[] { Make("happy face", leaving.transform, false), Make("sad face", leaving.transform, false), Make("angry face", leaving.transform, false) }
            };
            game.finalcharacters[k] = Make("Final " + n, panel, false);
            // The coins button starts inactive but interactable.
            game.coins[k] = MakeButton("Coins " + n, panel, () => game.button(slot), true, false).gameObject;
            game.coinsAnimation[k] = Make("Coins Animation " + n, panel, false);
        }
    }
}
