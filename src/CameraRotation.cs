/*
 * Each frame, locks the screen to whichever landscape side the device reports; other orientations
 * leave it unchanged.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour 
{	
    void Update () {
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
        {

            Screen.orientation = ScreenOrientation.LandscapeLeft;
        } else  if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
        {

            Screen.orientation = ScreenOrientation.LandscapeRight;
        }
        

    }
}
