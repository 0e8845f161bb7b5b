/*
 * Each time the object is enabled, reads the saved Score and shows the upgrade dialog with one
 * button picked by range. From 3000 to 3999 it shows paint, from 4000 to 6999 tyre, and 7000 or
 * more vehicle. Below 3000 nothing is shown, and no button is ever turned off here.
 */
using UnityEngine;

public class UpgradeItem : MonoBehaviour {

    int CurrentTotalScreen;
    public GameObject UpgradeDialoug;
    public GameObject TyreBtn;
    public GameObject PaintBtn;
    public GameObject VehicleBtn;

    void OnEnable()
    {
        CurrentTotalScreen = PlayerPrefs.GetInt("Score");

        if (CurrentTotalScreen >= 3000 && CurrentTotalScreen < 4000)
        {
            UpgradeDialoug.SetActive(true);
            PaintBtn.SetActive(true);
        }
        else if (CurrentTotalScreen >= 4000 && CurrentTotalScreen < 7000)
        {
            UpgradeDialoug.SetActive(true);
            TyreBtn.SetActive(true);
        }
        else if (CurrentTotalScreen >= 7000)
        {
            UpgradeDialoug.SetActive(true);
            VehicleBtn.SetActive(true);
        }


    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void UpgradeStore()
    {
        // The scene is loaded by name, so "GarageScene" must be in the build settings.
        Application.LoadLevel("GarageScene");
    }

    public void SkipBtnClick()
    {
        UpgradeDialoug.SetActive(false);
    }
}
