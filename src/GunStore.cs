/*
 * Shows the gun-selection panel and marks each gun button locked or unlocked from PlayerPrefs keys
 * of the form index + "Unlock". The player buys or picks a gun here. While the panel is active,
 * Update holds PlayGameManage.MainGameFlag false so the level loop and timer stop. Picking a gun
 * or closing the panel sets the flag back to true.
 */
using UnityEngine;

public class GunStore : MonoBehaviour
{
    public GameObject[] Guns_Btn;
    public GameObject[] Guns;
    public int[] GunPriceList;

    private void Start()
    {
        for (int i = 0; i <= Guns_Btn.Length - 1; i++)
        {
            // A button's first child acts as its lock overlay: hidden when the gun is unlocked,
            // shown otherwise. Buttons with no children are skipped.
            if (PlayerPrefs.GetString(i + "Unlock", "No") == "Yes")
            {
                if (Guns_Btn[i].transform.childCount != 0)
                    Guns_Btn[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                if (Guns_Btn[i].transform.childCount != 0)
                    Guns_Btn[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
    }
    private void OnEnable()
    {
        for (int i = 0; i <= Guns_Btn.Length - 1; i++)
        {
            if (PlayerPrefs.GetString(i + "Unlock", "No") == "Yes")
            {
                if (Guns_Btn[i].transform.childCount != 0)
                    Guns_Btn[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                if (Guns_Btn[i].transform.childCount != 0)
                    Guns_Btn[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
    }


    private void Update()
    {
        PlayGameManage.MainGameFlag = false;
    }

    public void SelectGun_press(int GunNo)
    {
        // Only the gun whose index equals GunNo stays active; every other entry in Guns is turned
        // off.
        for(int i=0;i<=Guns.Length-1;i++)
        {
            if (GunNo == i)
            {
                Guns[i].SetActive(true);
            }
            else
            {
                Guns[i].SetActive(false);
            }
        }
        gameObject.SetActive(false);
        PlayGameManage.MainGameFlag = true;
    }
    public void CloseBtn_Press()
    {
        PlayGameManage.MainGameFlag = true;
        gameObject.SetActive(false);
    }
    public void UnlockGun(int GunNo)
    {
       // GunNo indexes GunPriceList, Guns_Btn and Guns alike, so the three arrays must line up.
       // Too few coins opens the coins shop instead.
       if(GameManager.GetCoins() >= GunPriceList[GunNo])
        {
            GameManager.DecressCoins(GunPriceList[GunNo]);
            PlayerPrefs.SetString(GunNo + "Unlock", "Yes");
            Guns_Btn[GunNo].transform.GetChild(0).gameObject.SetActive(false);
            SelectGun_press(GunNo);
        }
       else {
            PlayGameManage.Instance.CoinsShopBtn_press();
        }
    }
}
