/*
 * Stores the player's coins, stars and highest unlocked level in PlayerPrefs under "Coins",
 * "Stars" and "Unlocklevels", through static helpers that any scene can call. Each change reads
 * the saved total, adjusts it and writes it back. Coins start from DefualtCoins when nothing is
 * saved yet.
 */
using UnityEngine;

public class GameManager
{
   public static int DefualtCoins=100;
    /// <summary>
    /// This code never assigns it, so it stays 0 and on a fresh save only level button 0 counts as
    /// unlocked in the level menu.
    /// </summary>
    public static int DefualtUnlockLevel;
    public static  void AddCoins(int coins)
    {
        int TotalCoins = PlayerPrefs.GetInt("Coins", DefualtCoins);
        TotalCoins += coins;

        PlayerPrefs.SetInt("Coins", TotalCoins);
    
    }

    public static void DecressCoins(int coins)
    {
        int TotalCoins = PlayerPrefs.GetInt("Coins", DefualtCoins);
        TotalCoins -= coins;

        PlayerPrefs.SetInt("Coins", TotalCoins);
    }
    public static int GetCoins()
    {
        return PlayerPrefs.GetInt("Coins", DefualtCoins);
    }


    public static void AddStar(int star)
    {
        int TotalStars = PlayerPrefs.GetInt("Stars", 0);
        TotalStars += star;

        PlayerPrefs.SetInt("Stars", TotalStars);

    }
    public static void DcressStar(int star)
    {
        int TotalStars = PlayerPrefs.GetInt("Stars", 0);
        TotalStars -= star;

        PlayerPrefs.SetInt("Stars", TotalStars);
    }

    public static int GetStars()
    {
        return PlayerPrefs.GetInt("Stars", 0);
    }

    public static void SetUnlockLevel(int Level)
    {
        PlayerPrefs.SetInt("Unlocklevels", Level);
    }
    public static int GetUnlockLevel()
    {
        return PlayerPrefs.GetInt("Unlocklevels", DefualtUnlockLevel);
    }
 
}
