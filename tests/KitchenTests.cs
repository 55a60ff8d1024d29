/*
 * Drives the GamePlay scene through scripted clicks, drags and waits to pin down its rules: what
 * each level band shows and orders, when customers come, lose patience and leave, how pans cook
 * and burn food, what plates accept, and what serving, the dustbin, the level end and pause do.
 * Preferences are set before the level loads through the callback given to Level, and results are
 * read back from object activity, image fills, Game fields and PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class KitchenTests
{
    /// <summary>
    /// Listed in the order whose index plus one, times 10, is the coin value of a served burger:
    /// "leaf burger" at index 2 pays 30.
    /// </summary>
    static readonly string[] Burgers = { "burger", "tomato burger", "leaf burger", "full burger" };

    /// <summary>
    /// Rows walk the level bands: for example level 11 gives 7 entries, 2 items per order and
    /// hotdogs, chips arrive at 21 and popcorn at 30, while drinks and coffee show from level 6 on.
    /// </summary>
    [Theory]
    [InlineData(1, 4, 1, false, false, false)]
    [InlineData(6, 6, 1, false, false, false)]
    [InlineData(11, 7, 2, true, false, false)]
    [InlineData(16, 9, 2, true, false, false)]
    [InlineData(21, 10, 2, true, true, false)]
    [InlineData(30, 11, 3, true, true, true)]
    public void LevelBandsSetWhatOrdersHoldAndWhatIsShown(int level, int entries, int items, bool hotdogs, bool chips, bool popcorn)
    {
        Level(level, () => PlayerPrefs.SetInt(Constants.sidePan_Id, 2));
        Assert.Equal(level, Game.level);
        Assert.All(Game.characterrange, r => Assert.Equal(entries, r));
        Assert.Equal(items, Game.characterbubblerange);
        Assert.Equal((hotdogs, hotdogs, chips, popcorn), (Active("Hotdog"), Active("Hotdog Patty"), Active("Chips"), Active("PopCorns")));
        Assert.True(Active("pan 1") && Active("Plate 1") && !Active("pan 2") && Active("sidepan (1)") && !Active("sidepan (2)"));
        Assert.Equal((hotdogs, hotdogs), (Active("pan 4"), Active("Plate 4")));
        Assert.Equal((level > 5, level > 5), (Active("drink1"), Active("coffee_cup (1)")));
        Do("wait 2");
        // The level lasts 60 + 3.6 × level seconds, so at level 1 two seconds leave 1 − 2/63.6 ≈
        // 0.969 of the bar.
        Assert.Equal(1 - 2 / (60 + 3.6f * level), Get<Image>("Level Time").fillAmount, 3);
    }

    [Fact]
    public void CustomersEnterOrderLosePatienceAndComeBackAfterLeavingAngry()
    {
        Level(1);
        Do("wait 0.46");
        Assert.False(Active("Customer 1"));
        Do("wait 0.04");
        // The first customer appears between 0.46 and 0.5 seconds.
        Assert.True(Active("Customer 1"));
        Do("wait 0.6");
        Assert.Single(Order(1));
        Assert.Contains(Order(1)[0], Burgers);
        Do("wait 6.38");
        Assert.False(Active("Customer 4"));
        Do("wait 0.04", "wait 3.5");
        // Counting from the start, customer 4 enters between 7.48 and 7.52 s, and by 11.02 s
        // customer 2 is in but customer 3 is not.
        Assert.True(Active("Customer 4") && Active("Customer 2") && !Active("Customer 3"));
        Do("wait 5");
        Assert.True(Active("Customer 3") && Active("happy"));
        Do("wait 4");
        // At 20.02 s the first patience bar has dropped below 0.51 and the face has turned sad; at
        // 29.02 s it is angry.
        Assert.True(Get<Image>("Patience 1").fillAmount < 0.51f && Active("sad"));
        Do("wait 9");
        Assert.True(Active("angry"));
        Do("wait 2.6");
        Assert.False(Active("Customer 1"));
        Assert.True(Active("angry face"));
        Do("wait 4");
        Assert.True(Active("Customer 1"));
        // The angry customer is gone at 31.62 s and back by 35.62 s with a fresh single-item
        // order.
        Assert.Single(Order(1));
    }

    [Fact]
    public void BurgersAreBuiltFromBunCookedPattyAndToppings()
    {
        Level(1, () =>
        {
            PlayerPrefs.SetInt(Constants.burgerPan_Id, 2);
            PlayerPrefs.SetInt(Constants.burgerPlate_Id, 2);
        });
        // Names read as "pan stage": "2 patty 1" is a raw patty in pan 2; stage 2 is cooked after
        // about 1.96 s and stage 3 is the burnt state the dustbin test throws away.
        Do("click \"Burger Patty\"", "click \"Burger Patty\"", "click Burger");
        Assert.True(Active("1 patty 1") && Active("2 patty 1") && Active("cheese"));
        // The bun goes onto plate 1 only; plate 2 stays empty.
        Assert.False(Get<Transform>("Plate 2").GetChild(0).gameObject.activeSelf);
        Do("wait 1.96");
        Assert.True(Active("1 patty 2") && Active("2 patty 2") && !Active("1 patty 1"));
        Do("drag \"2 patty 2\" \"Plate 2\"", "drag \"1 patty 2\" \"Plate 1\"");
        // Plate 2 has no bun, so the patty from pan 2 is refused and stays in the pan, while pan
        // 1's patty lands on plate 1.
        Assert.True(Active("2 patty 2") && !Active("1 patty 2") && Active("patty"));
        Do("drag Leaf \"Plate 1\"", "drag tomato \"Plate 1\"", "wait 2.1");
        Assert.Equal(4, Game.burgerNum[0]);
        // The patty left in pan 2 burns during the extra 2.1 s, and pan 1 has nothing left to
        // burn.
        Assert.True(Active("2 patty 3") && !Active("2 patty 2") && !Active("1 patty 3"));
    }

    [Fact]
    public void HotdogsTakeACookedSausageAndOneSauce()
    {
        Level(11);
        Do("click Hotdog", "click \"Hotdog Patty\"", "wait 2.1");
        Assert.True(Active("4 hotdog_patty 2") && Active("bun top"));
        Do("drag red_sauce \"Plate 4\"");
        // A sauce dragged before the sausage is on the bun is refused.
        Assert.False(Active("ketchup"));
        Do("drag \"4 hotdog_patty 2\" \"Plate 4\"", "drag red_sauce \"Plate 4\"", "drag yellow_sauce \"Plate 4\"");
        // Only the first sauce is kept: mustard after ketchup is refused.
        Assert.True(Active("sausage") && Active("ketchup") && !Active("mustard") && !Active("4 hotdog_patty 2"));
        Assert.Equal(2, Game.hotdogNum[0]);
        // The sauce bottle's z rotation is back at 0 after the drag.
        Assert.Equal(0f, Get<Transform>("red_sauce").eulerAngles.z);
    }

    [Fact]
    public void SidePansKeepCookedFoodFromBurningUntilItGoesOnAPlate()
    {
        Level(11, () => PlayerPrefs.SetInt(Constants.sidePan_Id, 2));
        Do("click \"Burger Patty\"", "click \"Hotdog Patty\"", "wait 2.1", "drag \"1 patty 2\" sidepan", "drag \"4 hotdog_patty 2\" sidepan", "drag \"sidepanpatty 2 (1)\" \"sidepan (1)\"");
        // Only the first side pan slot is used, so the cooked patty moves there, while the sausage
        // stays in pan 4 and slot 2 stays hidden.
        Assert.True(Active("sidepanpatty 2 (1)") && !Active("1 patty 2") && Active("4 hotdog_patty 2") && !Active("sidepanpatty 2 (2)"));
        Do("wait 5", "click Burger");
        // Five more seconds in the side pan leave the patty at stage 2, never burnt.
        Assert.True(Active("sidepanpatty 2 (1)") && !Active("1 patty 3"));
        Do("drag \"sidepanpatty 2 (1)\" \"Plate 1\"", "click \"Burger Patty\"");
        // Plating the side pan patty clears that slot, and pan 1 takes a new raw patty.
        Assert.True(Active("patty") && !Active("sidepanpatty 2 (1)") && Active("1 patty 1"));
        Do("drag \"4 hotdog_patty 3\" sidepan");
        // The sausage left in pan 4 has burnt, and the side pan refuses burnt food.
        Assert.False(Active("sidepanhotdog_patty 2 (1)"));
    }

    [Fact]
    public void ServingClearsTheOrderAndCoinsPayTheBill()
    {
        Level(1, () =>
        {
            PlayerPrefs.SetInt(Constants.burgerPan_Id, 2);
            PlayerPrefs.SetInt(Constants.burgerPlate_Id, 2);
        });
        Do("wait 1.1");
        string order = Order(1)[0];
        // Builds a burger the customer did not ask for: "full burger" when the order is "burger",
        // otherwise a plain "burger".
        MakeBurger(order == "burger" ? "full burger" : "burger");
        Do("drag \"Plate 1\" character1");
        Assert.Equal(new[] { order }, Order(1));
        // The wrong burger is refused: the order is unchanged and plate 1 keeps what was on it.
        Assert.True(Get<Transform>("Plate 1").GetChild(2).gameObject.activeSelf);
        MakeBurger(order, 2);
        Do("drag \"Plate 2\" character1");
        Assert.Empty(Order(1));
        // Serving empties every one of plate 2's first five children.
        Assert.All(Enumerable.Range(0, 5), i => Assert.False(Get<Transform>("Plate 2").GetChild(i).gameObject.activeSelf));
        Assert.True(!Active("Customer 1") && Active("happy face") && Active("Coins 1"));
        Do("click \"Coins 1\"");
        // The coin bar fills coins/30, capped at 1: a "tomato burger" pays 20, giving about 0.667.
        Assert.Equal(Math.Min(1f, (Array.IndexOf(Burgers, order) + 1) * 10 / 30f), Get<Image>("Coins Bar").fillAmount, 3);
        Assert.False(Active("Coins 1"));
        Do("wait 3.1");
        Assert.True(Active("Customer 1"));
    }

    [Theory]
    [InlineData("drink", "drink1", true)]
    [InlineData("coffee", "coffee_cup (1)", true)]
    [InlineData("chips", "chips 1", false)]
    [InlineData("popcorn", "PopCorn (0)", false)]
    public void OtherThingsAreServedAndDrinksComeBack(string entry, string thing, bool comesBack)
    {
        Level(30);
        // Orders are random, so the level is restarted until the first customer asks for the
        // entry, at most 200 times.
        for (int tries = 0; ; tries++)
        {
            Do("click Chips", "wait 4.1");
            if (Order(1).Contains(entry))
                break;
            Assert.True(tries < 200);
            Do("click Pause", "click Restart");
        }
        int wanted = Order(1).Count(e => e == entry);
        Do("drag \"" + thing + "\" character1");
        // Serving one item removes one copy of that entry from the order.
        Assert.Equal(wanted - 1, Order(1).Count(e => e == entry));
        Assert.False(Active(thing));
        Do("wait 0.5");
        Assert.Equal(comesBack, Active(thing));
        Do("click Chips", "wait 4.1");
        // Drinks and coffee come back after half a second; chips only reappear once Chips is
        // clicked again; popcorn never returns.
        Assert.Equal(comesBack || entry == "chips", Active(thing));
    }

    [Fact]
    public void DustbinEmptiesPlatesAndBurntFoodForExperience()
    {
        Level(1);
        MakeBurger("leaf burger");
        Do("drag \"Plate 1\" DustBinImage");
        Assert.True(!Active("patty") && !Active("bun") && Active("Dustbin Open"));
        // Throwing away a plated leaf burger costs 3 experience and resets the plate's burger
        // value to 0.
        Assert.Equal(-3, Field<int>(Game, "xpEarned"));
        Assert.Equal(0, Game.burgerNum[0]);
        Do("click \"Burger Patty\"", "wait 4.2", "drag \"1 patty 3\" DustBinImage", "click \"Burger Patty\"");
        // A patty burns within 4.2 s; binning it costs 2 more, giving −5 in all.
        Assert.Equal(-5, Field<int>(Game, "xpEarned"));
        Assert.True(Active("1 patty 1") && !Active("1 patty 3"));
    }

    [Fact]
    public void LevelEndSavesCoinsUnlocksOnceAndKeepsTheBestStars()
    {
        // Level 1's key starts at 2, so a weaker result must not lower it.
        Level(1, () => PlayerPrefs.SetInt(Constants.Unlocked_levels + 1, 2));
        PlayerPrefs.SetInt(Constants.Unlocked_levels, 0);
        int coins = ServeFirstCustomer();
        Do("wait 61");
        Text[] values = Enumerable.Range(7, 3).Select(i => Get<Transform>("Success Board").GetChild(i).GetComponent<Text>()).ToArray();
        // Success Board children 7 to 9 each show the coins this round earned.
        Assert.Equal(new[] { coins, coins, coins }.Select(c => c.ToString()), values.Select(v => v.text));
        Assert.Equal((coins, 1), (PlayerPrefs.GetInt(Constants.MYXP), PlayerPrefs.GetInt(Constants.Unlocked_levels)));
        // Coins / 10, capped at 3, is compared with the stored 2 and the larger is kept: a plain
        // burger pays 10, giving 1, so 2 stays.
        Assert.Equal(Math.Max(2, Math.Min(3, coins / 10)), PlayerPrefs.GetInt(Constants.Unlocked_levels + 1));
        Do("click Restart");
        coins += ServeFirstCustomer();
        Do("wait 61");
        // A second win adds its coins to MYXP, but the unlocked count stays at 1.
        Assert.Equal((coins, 1), (PlayerPrefs.GetInt(Constants.MYXP), PlayerPrefs.GetInt(Constants.Unlocked_levels)));
        Do("click Restart", "wait 66");
        Assert.True(Active("Level Failed") && !Active("Level Success"));
        Assert.Equal((coins, 1), (PlayerPrefs.GetInt(Constants.MYXP), PlayerPrefs.GetInt(Constants.Unlocked_levels)));
        // A round with nobody served fails, changes no totals and shows 0 on Failed Board child 6.
        Assert.Equal("0", Get<Transform>("Failed Board").GetChild(6).GetComponent<Text>().text);
    }

    /// <summary>
    /// Serves the first order exactly and returns what it pays: (index in Burgers + 1) × 10.
    /// </summary>
    static int ServeFirstCustomer()
    {
        Do("wait 1.1");
        string order = Order(1)[0];
        MakeBurger(order);
        Do("drag \"Plate 1\" character1", "click \"Coins 1\"");
        return (Array.IndexOf(Burgers, order) + 1) * 10;
    }

    [Fact]
    public void PauseFreezesTheKitchenAndThePanelButtonsLeaveWithTimeRestored()
    {
        Level(1);
        Do("click \"Burger Patty\"", "wait 1.5");
        float time = Get<Image>("Level Time").fillAmount, patience = Get<Image>("Patience 1").fillAmount;
        Assert.Contains("UnityAds interstitial shown", Do("click Pause"));
        Do("wait 5");
        // While paused, time scale is 0, so neither the level timer nor the patience bar moves in
        // five seconds.
        Assert.Equal((time, patience, 0f), (Get<Image>("Level Time").fillAmount, Get<Image>("Patience 1").fillAmount, Time.timeScale));
        Assert.True(Active("Pause Panel") && Active("1 patty 1"));
        Do("click Resume", "wait 0.5");
        // The patty had 1.5 s before the pause; 0.5 s after resuming brings it to 2.0 s, past the
        // 1.96 s it needs to cook.
        Assert.True(Active("1 patty 2") && !Active("Pause Panel"));
        Do("click Pause", "click Restart");
        // Restart refills the level timer and brings time scale back to 1.
        Assert.Equal((1f, 1f), (Get<Image>("Level Time").fillAmount, Time.timeScale));
        Do("click Pause");
        Assert.Contains("Admob interstitial shown", Do("click Levels"));
        // Leaving through Levels shows an Admob interstitial and also brings time scale back to 1.
        Assert.Equal(("LevelSelection", 1f), (Scene, Time.timeScale));
        Do("click \"Level 1\"", "click Pause");
        Assert.Contains("Admob interstitial shown", Do("click Home"));
        Assert.Equal(("MainMenu", 1f), (Scene, Time.timeScale));
    }
}
