/*
 * Checks the menu scenes through scripted clicks and waits: splash timing, the main menu's coin
 * count, music toggle, links and delayed scene changes, a single background music object kept
 * across scenes and silenced in play, level selection's locks, stars and prices, and buying store
 * upgrades. Starting values are written to PlayerPrefs through the callback given to Menu before
 * the scene opens.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void SplashShowsGameSplashAfterThreeSecondsAndMainMenuAfterFive()
    {
        Host.Start();
        Do("wait 2.9");
        Assert.False(Active("GameSplash"));
        Do("wait 0.1");
        // GameSplash appears at exactly 3.0 s.
        Assert.True(Active("GameSplash"));
        Do("wait 1.9");
        Assert.Equal("Splash", Scene);
        Do("wait 0.1");
        // The main menu replaces the splash between 4.9 and 5.0 s.
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void MainMenuShowsCoinsTogglesMusicAndOpensScenesAfterOneSecond()
    {
        Menu(() => PlayerPrefs.SetInt(Constants.MYXP, 120));
        Assert.Equal("120", Get<Text>("Coins").text);
        Do("click Sound");
        Assert.True(Active("Music Off") && !Active("Music On"));
        // Muting both disables the AudioSource and clears BGSoundScript.snd.
        Assert.False(Get<AudioSource>("BGSound").enabled || Get<BGSoundScript>("BGSound").snd);
        Do("click Sound");
        Assert.True(Active("Music On") && !Active("Music Off") && Get<AudioSource>("BGSound").enabled);
        // Both buttons only write the URL they open, so the links are read from the captured
        // output.
        string links = Do("click RateUs", "click MoreApps");
        Assert.Contains("market://details?id=", links);
        Assert.Contains("play.google.com/store/apps/developer", links);
        Do("click Play", "wait 0.96");
        Assert.Equal("MainMenu", Scene);
        Do("wait 0.04");
        // Play changes the scene between 0.96 and 1.0 s, not at once.
        Assert.Equal("LevelSelection", Scene);
        Do("click Back", "click Store", "wait 1");
        Assert.Equal("Store", Scene);
    }

    [Fact]
    public void OneBackgroundMusicLivesOnAndIsSilentDuringGamePlay()
    {
        Menu();
        AudioSource music = Get<AudioSource>("BGSound");
        Do("click Play", "wait 1", "click Back");
        Assert.Equal("MainMenu", Scene);
        // Coming back to the menu leaves a single BGSound, still holding the same AudioSource.
        Assert.Same(music, Engine.Objects.Single(o => o.name == "BGSound").GetComponent<AudioSource>());
        Do("click Play", "wait 1", "click \"Level 1\"", "wait 0.1");
        Assert.False(music.enabled);
        Do("click Pause", "click Home", "wait 0.1");
        Assert.True(music.enabled);
        Do("click Sound", "click Play", "wait 1", "click \"Level 1\"", "click Pause", "click Home", "wait 0.1");
        // Once muted with Sound, music stays off even after leaving GamePlay through Home.
        Assert.False(music.enabled);
    }

    [Fact]
    public void LevelSelectionUnlocksUpToProgressShowsStarsAndPricesAndOpensTheLevel()
    {
        Menu(() =>
        {
            PlayerPrefs.SetInt(Constants.Unlocked_levels, 2);
            PlayerPrefs.SetInt(Constants.Unlocked_levels + 1, 3);
            PlayerPrefs.SetInt(Constants.Unlocked_levels + 2, 1);
        });
        Do("click Play", "wait 1");
        Button[] levels = Get<LevelSelection>("LevelSelection").levels;
        // Unlocked_levels at 2 unlocks the first three buttons; the fourth stays locked.
        Assert.Equal(new[] { true, true, true, false }, levels.Take(4).Select(l => l.interactable));
        Assert.Equal(new[] { true, true, true, true, true }, Enumerable.Range(0, 5).Select(i => levels[0].transform.GetChild(i).gameObject.activeSelf));
        // Key Unlocked_levels + N holds level N's stars, so the 3 and 1 stored above change which
        // of the first five children show on the first two buttons.
        Assert.Equal(new[] { true, true, true, false, false }, Enumerable.Range(0, 5).Select(i => levels[1].transform.GetChild(i).gameObject.activeSelf));
        Assert.False(levels[2].transform.GetChild(0).gameObject.activeSelf);
        // Each button's nested price text matches Constants.getPrice for its index, across 50
        // levels.
        Assert.Equal(Enumerable.Range(0, 50).Select(i => Constants.getPrice(i).ToString()),
            levels.Select(l => l.transform.GetChild(6).GetChild(0).GetChild(0).GetComponent<Text>().text));
        Assert.Contains("Level 4 is not interactable", Do("click \"Level 4\""));
        Assert.Equal("LevelSelection", Scene);
        Assert.Contains("UnityAds interstitial shown", Do("click \"Level 3\""));
        Assert.Equal("GamePlay", Scene);
        // Opening a level stores its number under level_id.
        Assert.Equal(3, PlayerPrefs.GetInt(Constants.level_id));
    }

    [Fact]
    public void StoreBuysAnUpgradeOnlyWhenCoinsExceedThePrice()
    {
        Menu(() =>
        {
            PlayerPrefs.SetInt(Constants.MYXP, 450);
            PlayerPrefs.SetInt(Constants.level_id, 5);
        });
        Do("click Store", "wait 1");
        StoreScript store = Get<StoreScript>("Store");
        // With 450 coins and level_id 5, the first five items can be bought and the last two
        // cannot.
        Assert.Equal(new[] { true, true, true, true, true, false, false }, store.items.Select(b => b.interactable));
        Assert.Equal(("count 1x", "50"), (store.Storeitem[0].Count.text, store.Storeitem[0].Price.text));
        Do("click \"Burger Pan\"");
        // The first pan costs 50: 450 − 50 leaves 400, the count goes from 1x to 2x, and the next
        // price is 400.
        Assert.Equal(("count 2x", "400", "400"), (store.Storeitem[0].Count.text, store.Storeitem[0].Price.text, store.CoinsText.text));
        Assert.True(store.Storeitem[0].dot[0].activeSelf && !store.Storeitem[0].dot[1].activeSelf);
        Do("click \"Burger Pan\"");
        Assert.Equal(1, PlayerPrefs.GetInt(Constants.burgerPan_Id));
        // 400 coins do not exceed the 400 price, so the second click buys nothing: the pan id
        // stays at 1 and MYXP at 400.
        Assert.Equal(400, PlayerPrefs.GetInt(Constants.MYXP));
        // Leaving the store shows an Admob interstitial and still waits the full second before the
        // menu loads.
        Assert.Contains("Admob interstitial shown", Do("click Back", "wait 0.96"));
        Assert.Equal("Store", Scene);
        Do("wait 0.04");
        Assert.Equal("MainMenu", Scene);
    }
}
