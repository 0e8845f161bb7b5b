/*
 * Casts a ray down each frame. On the first "fuel" hit it hides that mesh, sets FuelDone, shows
 * the fuel dialogue, sets Timer.incrementedTime to 10, freezes time and hides the car controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fuelup : MonoBehaviour
{
    RaycastHit hit;
    public static bool FuelDone;
    public GameObject FeulDialouge;

    /// <summary>
    /// Only the renderer is hidden, so the ray keeps hitting the same collider; this flag makes the
    /// refuel run just once.
    /// </summary>
    bool once = false;
    void Start()
    {
        FuelDone = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Physics.Raycast(transform.position, -transform.up, out hit))
        {

            if (hit.collider.tag == "fuel" && !once)
            {
                hit.transform.GetComponent<MeshRenderer>().enabled = false;
                FuelDone = true;
                once = true;

                FeulDialouge.SetActive(true);
                Debug.Log("feul up");

                Timer.incrementedTime = 10;
                Time.timeScale = 0;
                GameObject.Find("UiCamera").GetComponent<GameController>().HideCarControls();
                GameObject.Find("UiCamera").GetComponent<GameController>().HideSteering();
            }
        }


    }
}
