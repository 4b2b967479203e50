using UnityEngine;

/// <summary>
/// A bottle to shoot. A bullet breaks it; the last bottle of the level wins it.
/// </summary>
public class Bottle : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag != "Bullet")
        {
            return;
        }
        // Hidden, it gets no more hits, so each bottle counts once.
        gameObject.SetActive(false);
        PlayGameManage.TotalBottle--;
        if (PlayGameManage.TotalBottle <= 0)
        {
            PlayGameManage.MainGameFlag = false;
            PlayGameManage.Instance.WinPopup.SetActive(true);
        }
    }
}
