using UnityEngine;

public class Touch_ScreenMove : MonoBehaviour {
    Vector3 firstpoint;
    Vector3 secondpoint;
    float xAngle = 0;
    float yAngle = 0;
    float xAngTemp = 0;
    float yAngTemp = 0;

    void Start()
    {
        xAngle = 0.0f;
        yAngle = 0.0f;
        transform.rotation = Quaternion.Euler(yAngle, xAngle, 0);
    }

    /// <summary>
    /// Only a single touch on the left half of the screen, while MainGameFlag is true, tilts the
    /// view.
    /// </summary>
    void LateUpdate()
    {
        if (PlayGameManage.MainGameFlag == true )
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch (0).position.x < (Screen.width / 2)) {
                    if (Input.GetTouch (0).phase == TouchPhase.Began) {
                        firstpoint = Input.GetTouch (0).position;
                        // Angles at touch start are the base, and each Moved frame recomputes from
                        // them, so the tilt does not accumulate drift.
                        xAngTemp = xAngle;
                        yAngTemp = yAngle;
                    }
                    //rotate the view while the finger is moving.
                    if (Input.GetTouch (0).phase == TouchPhase.Moved) {
                        secondpoint = Input.GetTouch (0).position;
                        //get the distance we moved in between the first and current finger position. and then moved the camera by that much.
                        xAngle = Mathf.Clamp (xAngTemp - (firstpoint.x - secondpoint.x) * 180 / Screen.width, -45, 45);
                        yAngle = Mathf.Clamp (yAngTemp - (secondpoint.y - firstpoint.y) * 90 / Screen.height, -40, 20);
                        transform.rotation = Quaternion.Euler (yAngle, xAngle, 0);
                    }
                }
            }
        }
    }
}
