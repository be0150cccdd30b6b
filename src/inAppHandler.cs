/*
 * Every frame, checks the saved unlock flags for three groups: rims 2–10, colors 4–10 and cars
 * 2–8. It hides a group's "unlock all" object once every flag in that group equals 1, and shows it
 * again otherwise.
 */
using UnityEngine;

public class inAppHandler : MonoBehaviour
{
    public GameObject unlockallcars, unlockallrims, unlockallcolors;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // GetInt returns 0 for keys never saved, so a single missing rim keeps the button visible.
        // rim1 is not checked.
        if (PlayerPrefs.GetInt("rim2") == 1 && PlayerPrefs.GetInt("rim3") == 1 && PlayerPrefs.GetInt("rim4") == 1 && PlayerPrefs.GetInt("rim5") == 1 && PlayerPrefs.GetInt("rim6") == 1 && PlayerPrefs.GetInt("rim7") == 1 && PlayerPrefs.GetInt("rim8") == 1 && PlayerPrefs.GetInt("rim9") == 1 && PlayerPrefs.GetInt("rim10") == 1)
        {
            unlockallrims.SetActive(false);
        }
        else
        {
            unlockallrims.SetActive(true);
        }

        if (PlayerPrefs.GetInt("color4") == 1 && PlayerPrefs.GetInt("color5") == 1 && PlayerPrefs.GetInt("color6") == 1 && PlayerPrefs.GetInt("color7") == 1 && PlayerPrefs.GetInt("color8") == 1 && PlayerPrefs.GetInt("color9") == 1 && PlayerPrefs.GetInt("color10") == 1)
        {
            unlockallcolors.SetActive(false);
        }
        else
        {
            unlockallcolors.SetActive(true);
        }

        // Only cars 2 through 8 count toward hiding this button.
        if (PlayerPrefs.GetInt("car2") == 1 && PlayerPrefs.GetInt("car3") == 1 && PlayerPrefs.GetInt("car4") == 1 && PlayerPrefs.GetInt("car5") == 1 && PlayerPrefs.GetInt("car6") == 1 && PlayerPrefs.GetInt("car7") == 1 && PlayerPrefs.GetInt("car8") == 1)
        {
            unlockallcars.SetActive(false);
        }
        else
        {
            unlockallcars.SetActive(true);
        }
    }


}
