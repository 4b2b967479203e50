/*
 * Drives the game through the GameTest helpers to check the spinner's coin segments and the win
 * popup's stars and bonus at their bounds.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The rules the jobs rest on, at their bounds.
public class RuleTests : GameTest
{
    [Fact]
    public void SpinnerPaysTheSegmentOfTheStopAngleOnBothSidesOfEachBound()
    {
        Do("click Canvas/PlayBtn", "wait 1.1", "click Canvas/SpinnerBtn");
        var spinner = GameObject.Find("Canvas/SpinnerWin").GetComponent<SpinnerMangment>();
        // GetBouns is non-public, so it is reached by reflection.
        MethodInfo getBouns = typeof(SpinnerMangment).GetMethod("GetBouns", BindingFlags.Instance | BindingFlags.NonPublic);
        // Cases sit on each side of a bound, e.g. 13.2 pays 100 and 13.3 pays 450; 359.9 and 0
        // check the wrap.
        var cases = new (float angle, int coins)[] { (359.9f, 100), (0, 100), (13.2f, 100), (13.3f, 450), (43, 450), (43.1f, 500),
            (132.4f, 112), (132.5f, 20), (252.7f, 1000), (252.8f, 0), (313.4f, 10), (344, 50), (344.1f, 100) };
        foreach (var (angle, coins) in cases)
        {
            int before = GameManager.GetCoins();
            getBouns.Invoke(spinner, new object[] { angle });
            // The gain is a difference since coins carry over between cases; the angle names the
            // failing case.
            Assert.Equal((angle, coins), (angle, GameManager.GetCoins() - before));
            Assert.Equal(coins.ToString(), TextAt("Canvas/SpinnerWin/TresureBox/Chest/Amount"));
        }
    }

    [Fact]
    public void WinStarsAndBonusFollowTheTimeLeftAndStoredStarsOnlyRise()
    {
        // The last case follows the 3-star win, so 2 stars show while 3 stay stored.
        var cases = new (float timeLeft, int stars, string bonus, int stored)[] { (39, 1, "0", 1), (41, 2, "6", 2), (81, 3, "12", 3), (79, 2, "6", 3) };
        foreach (var (timeLeft, stars, bonus, stored) in cases)
        {
            Restart();
            Playing();
            WinWith(timeLeft);
            Assert.Equal((timeLeft, stars, bonus), (timeLeft, Shown("Canvas/WinPopup/Star3") ? 3 : Shown("Canvas/WinPopup/Star2") ? 2 : 1, TextAt("Canvas/WinPopup/BonusCoins")));
            Assert.Equal(stored, PlayerPrefs.GetInt("0LevelStar"));
        }
    }
}
