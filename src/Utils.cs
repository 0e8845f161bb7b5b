/*
 * Scales coordinates from an 800 x 480 reference layout to the current screen size. For example,
 * getX(400) on a 1920-pixel-wide screen gives 960, and getY(240) on a 1080-pixel-tall screen gives
 * 540. getX matches percX and getY matches percY.
 */
using UnityEngine;
public class Utils {

    public Utils()
    {
    }

    public static float getX(float valX)
    {
        float perc = (valX / 800.0f) * 100.0f;
        return ((perc / 100.0f) * Screen.width);
    }

    public static float getY(float valY)
    {
        float perc = (valY / 480.0f) * 100;
        return (perc / 100) * Screen.height;
    }

    public static float percX(float valX)
    {
        float perc = (valX / 800.0f) * 100;
        return (perc / 100) * Screen.width;
    }

    public static float percY(float valY)
    {
        float perc = (valY / 480.0f) * 100;
        return (perc / 100) * Screen.height;
    }

    public bool isBackKeyPressed()
    {

        // True only on the frame Escape goes down.
        return Input.GetKeyDown(KeyCode.Escape);
    }

}
