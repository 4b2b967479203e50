/*
 * Runs a prize wheel: a paid or free button sets a random spin speed, Update turns the wheel by
 * that many degrees each frame, and a repeating timer slows it one step at a time. When the speed
 * reaches zero, the wheel's final z angle picks one of twelve segments, whose prize is shown in
 * the treasure box and added to the coins through GameManager. SpinSpeed is the one piece of state
 * shared by the buttons, Update and the slowdown timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpinnerMangment : MonoBehaviour
{

    /// <summary>
    /// Coin cost of a paid spin, checked both in Update to enable the button and again when it is
    /// pressed.
    /// </summary>
    public int SpinValue;
    public Image Spinner;
    public Button FreeSpin_btn;
    public Button UseCoinSpin_btn;
    public GameObject TresureBox;
    /// <summary>
    /// Degrees added to the wheel each frame; zero means the wheel is at rest, and DecressSpeed is
    /// the only code that lowers it.
    /// </summary>
    int SpinSpeed;
    /// <summary>
    /// Copy of the wheel's current z angle, refreshed every frame for viewing only; the prize is
    /// read from the transform instead.
    /// </summary>
    public float spinagle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        spinagle = Spinner.transform.localEulerAngles.z;
        // Re-evaluated every frame, so the paid button turns on or off as soon as the coin balance
        // crosses SpinValue.
        if (GameManager.GetCoins () >= SpinValue) {
            UseCoinSpin_btn.interactable = true;
        }else {
            UseCoinSpin_btn.interactable = false;
        }
        // The turn is a fixed number of degrees per frame, not scaled by frame time, so how far
        // the wheel travels depends on the frame rate.
        Spinner.transform.Rotate (0, 0, SpinSpeed);
    }
    public void UseCoinsToSpin()
    {
        if (GameManager.GetCoins () >= SpinValue) {
            GameManager.DecressCoins (SpinValue);
            // The integer Random.Range excludes its upper bound, so the starting speed is 50 to 99
            // degrees per frame.
            SpinSpeed = Random.Range (50, 100);
            // Cancelling first stops a second press from stacking another timer that would slow
            // the wheel twice as fast.
            CancelInvoke ("DecressSpeed");
            // After a 0.5 s delay the speed drops by one every 0.1 s, so a start of 99 comes to
            // rest about 10.4 s later.
            InvokeRepeating ("DecressSpeed", 0.5f, 0.1f);

        }
    }
    public void Free_Spen_Button()
    {
        // Same spin sequence as a paid spin, but with no coin check or deduction; only the free
        // button is switched off.
        FreeSpin_btn.interactable = false;
        SpinSpeed = Random.Range (50, 100);
        CancelInvoke ("DecressSpeed");
        InvokeRepeating ("DecressSpeed", 0.5f, 0.1f);
    }


    void DecressSpeed()
    {
        // The first tick at zero stops the timer and pays out, so the prize is awarded once per
        // spin.
        if (SpinSpeed != 0) {
            SpinSpeed--;
        } else {
            CancelInvoke ("DecressSpeed");
            Debug.Log (Spinner.transform.localEulerAngles);
            GetBouns (Spinner.transform.localEulerAngles.z);
        }
    }
    public void Close_btn()
    {
        this.gameObject.SetActive (false);
    }
    void GetBouns(float angle)
    {
        // Unity reports localEulerAngles.z in 0 to 360, so the top segment wraps across zero:
        // above 344 or up to 13.2. The twelve segments are each about 30 degrees wide, and a
        // boundary value falls into the lower segment; for example, exactly 43 pays 450, and 230
        // lands between 222.7 and 252.7 and pays 1000.
        if (angle < 360 && angle > 344 || angle >= 0 && angle <= 13.2f)
        {
			print ("100");
			TresureBox.SetActive (true);
			// The amount goes into the Text on the second child of the box's first child, so the
			// box's hierarchy must keep that layout.
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (100).ToString();
			GameManager.AddCoins (100);
        }
        else if (angle > 13.2f && angle <= 43)
        {
			print ("450");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (450).ToString();
			GameManager.AddCoins (450);
        }
        else if (angle > 43 && angle <= 73)
        {
			print ("500");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (500).ToString();
			GameManager.AddCoins (500);
		}
        else if (angle > 73 && angle <= 102)
        {
			print ("330");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (330).ToString();
			GameManager.AddCoins (330);
        }
        else if (angle > 102 && angle <= 132.4f)
        {
			print ("112");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (112).ToString();
			GameManager.AddCoins (112);
		}
        else if (angle > 132.4f && angle <= 163.3f)
        {
			print ("20");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (20).ToString();
			GameManager.AddCoins (20);
		}
        else if (angle > 163.3f && angle <= 192.4f)
        {
			print ("150");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (150).ToString();
			GameManager.AddCoins (150);
		}
        else if (angle > 192.4f && angle <= 222.7f)
        {
			print ("250");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (250).ToString();
			GameManager.AddCoins (250);
		}
        else if (angle > 222.7f && angle <= 252.7f)
        {
			print ("1000");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (1000).ToString();
			GameManager.AddCoins (1000);
		}
        else if (angle > 252.7f && angle <= 282.7f)
        {
			print ("0");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (0).ToString();
			GameManager.AddCoins (0);
		}
        else if (angle > 282.7f && angle <= 313.4f)
        {
			print ("10");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (10).ToString();
			GameManager.AddCoins (10);
		}
        else if (angle > 313.4f && angle <= 344)
        {
			print ("50");
			TresureBox.SetActive (true);
			TresureBox.transform.GetChild (0).transform.GetChild (1).GetComponent<Text>().text = (50).ToString();
			GameManager.AddCoins (50);
		}
    }
}
