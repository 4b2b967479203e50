using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The coins shop window. IAP finds it at "Canvas/CoinsShop" to show what a purchase gave.
/// </summary>
public class CoinsShop : MonoBehaviour
{
    public GameObject TresureBox;

    public void TersuarBoxOpan(int coins)
    {
        TersuarBoxOpan(coins.ToString());
    }

    public void TersuarBoxOpan(string text)
    {
        TresureBox.SetActive(true);
        // Needs a Text on the second child of TresureBox's first child, as in SpinnerMangment.
        TresureBox.transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = text;
    }

    public void CloseBtn_Press()
    {
        PlayGameManage.MainGameFlag = true;
        gameObject.SetActive(false);
    }
}
