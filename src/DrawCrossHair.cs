/*
 * Draws a 100-pixel crosshair centered on the screen, but only while DetectInRange reports a
 * target in range and the game is neither paused nor over.
 */
using UnityEngine;

public class DrawCrossHair : MonoBehaviour
{
    public Texture crosshair;
    private Rect crosshairRect;

    void Start()
    {
        crosshairRect = new Rect(Screen.width / 2 - 50, Screen.height / 2 - 50, 100, 100);
    }

    void Update()
    {

    }

    void OnGUI()
    {
        if (DetectInRange.isinRange == true && GameController.isPaused==false && GameController.isGameover==false)
        {
            GUI.DrawTexture(crosshairRect, crosshair);
        }
    }
}
