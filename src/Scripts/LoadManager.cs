/*
 * Startup step that restores saved progress from PlayerPrefs into StaticVariables when
 * StaticVariables.LoadManager is true, then loads build index 1 in every case. Per-level points,
 * pass flags, star counts and NextLvl are read under the same key names that
 * LvlComplateContoller.SaveData writes. Renaming a key on only one side makes that value read back
 * as the PlayerPrefs default. The extra settings InGameStyle, rocketActive and newGameClick are
 * read here as well.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // When the flag is false, nothing is read and StaticVariables keeps whatever values it
        // already holds.
        if (StaticVariables.LoadManager)
        {
            LoadVariables();
        }
        // The scene change happens whether or not saved values were loaded, on the first frame
        // this object runs.
        SceneManager.LoadScene(1);
    }
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key never written. On a first run every level therefore
    /// reads as 0 points, not passed and 0 stars, and NextLvl, InGameStyle and rocketActive start
    /// at 0.
    /// </summary>
    void LoadVariables()
    {
        StaticVariables.lvl1Points = PlayerPrefs.GetInt("lvl1Points");
        StaticVariables.lvl2Points = PlayerPrefs.GetInt("lvl2Points");
        StaticVariables.lvl3Points = PlayerPrefs.GetInt("lvl3Points");
        StaticVariables.lvl4Points = PlayerPrefs.GetInt("lvl4Points");
        StaticVariables.lvl5Points = PlayerPrefs.GetInt("lvl5Points");
        StaticVariables.lvl6Points = PlayerPrefs.GetInt("lvl6Points");
        StaticVariables.lvl7Points = PlayerPrefs.GetInt("lvl7Points");
        StaticVariables.lvl8Points = PlayerPrefs.GetInt("lvl8Points");
        StaticVariables.lvl9Points = PlayerPrefs.GetInt("lvl9Points");
        StaticVariables.lvl10Points = PlayerPrefs.GetInt("lvl10Points");
        StaticVariables.lvl11Points = PlayerPrefs.GetInt("lvl11Points");
        StaticVariables.lvl12Points = PlayerPrefs.GetInt("lvl12Points");
        StaticVariables.lvl13Points = PlayerPrefs.GetInt("lvl13Points");
        StaticVariables.lvl14Points = PlayerPrefs.GetInt("lvl14Points");
        StaticVariables.lvl15Points = PlayerPrefs.GetInt("lvl15Points");
        StaticVariables.lvl16Points = PlayerPrefs.GetInt("lvl16Points");
        // Pass flags are stored as ints: 0 reads as false and any other value as true, matching
        // SaveData, which writes 1 or 0.
        StaticVariables.lvl1Pase = PlayerPrefs.GetInt("lvl1Pase") == 0 ? false : true;
        StaticVariables.lvl2Pase = PlayerPrefs.GetInt("lvl2Pase") == 0 ? false : true;
        StaticVariables.lvl3Pase = PlayerPrefs.GetInt("lvl3Pase") == 0 ? false : true;
        StaticVariables.lvl4Pase = PlayerPrefs.GetInt("lvl4Pase") == 0 ? false : true;
        StaticVariables.lvl5Pase = PlayerPrefs.GetInt("lvl5Pase") == 0 ? false : true;
        StaticVariables.lvl6Pase = PlayerPrefs.GetInt("lvl6Pase") == 0 ? false : true;
        StaticVariables.lvl7Pase = PlayerPrefs.GetInt("lvl7Pase") == 0 ? false : true;
        StaticVariables.lvl8Pase = PlayerPrefs.GetInt("lvl8Pase") == 0 ? false : true;
        StaticVariables.lvl9Pase = PlayerPrefs.GetInt("lvl9Pase") == 0 ? false : true;
        StaticVariables.lvl10Pase = PlayerPrefs.GetInt("lvl10Pase") == 0 ? false : true;
        StaticVariables.lvl11Pase = PlayerPrefs.GetInt("lvl11Pase") == 0 ? false : true;
        StaticVariables.lvl12Pase = PlayerPrefs.GetInt("lvl12Pase") == 0 ? false : true;
        StaticVariables.lvl13Pase = PlayerPrefs.GetInt("lvl13Pase") == 0 ? false : true;
        StaticVariables.lvl14Pase = PlayerPrefs.GetInt("lvl14Pase") == 0 ? false : true;
        StaticVariables.lvl15Pase = PlayerPrefs.GetInt("lvl15Pase") == 0 ? false : true;
        StaticVariables.lvl16Pase = PlayerPrefs.GetInt("lvl16Pase") == 0 ? false : true;
        StaticVariables.lvl1StarsGet = PlayerPrefs.GetInt("lvl1StarsGet");
        StaticVariables.lvl2StarsGet = PlayerPrefs.GetInt("lvl2StarsGet");
        StaticVariables.lvl3StarsGet = PlayerPrefs.GetInt("lvl3StarsGet");
        StaticVariables.lvl4StarsGet = PlayerPrefs.GetInt("lvl4StarsGet");
        StaticVariables.lvl5StarsGet = PlayerPrefs.GetInt("lvl5StarsGet");
        StaticVariables.lvl6StarsGet = PlayerPrefs.GetInt("lvl6StarsGet");
        StaticVariables.lvl7StarsGet = PlayerPrefs.GetInt("lvl7StarsGet");
        StaticVariables.lvl8StarsGet = PlayerPrefs.GetInt("lvl8StarsGet");
        StaticVariables.lvl9StarsGet = PlayerPrefs.GetInt("lvl9StarsGet");
        StaticVariables.lvl10StarsGet = PlayerPrefs.GetInt("lvl10StarsGet");
        StaticVariables.lvl11StarsGet = PlayerPrefs.GetInt("lvl11StarsGet");
        StaticVariables.lvl12StarsGet = PlayerPrefs.GetInt("lvl12StarsGet");
        StaticVariables.lvl13StarsGet = PlayerPrefs.GetInt("lvl13StarsGet");
        StaticVariables.lvl14StarsGet = PlayerPrefs.GetInt("lvl14StarsGet");
        StaticVariables.lvl15StarsGet = PlayerPrefs.GetInt("lvl15StarsGet");
        StaticVariables.lvl16StarsGet = PlayerPrefs.GetInt("lvl16StarsGet");
        // NextLvl comes back as the int last written by SaveData, or 0 if it was never saved.
        StaticVariables.NextLvl = PlayerPrefs.GetInt("NextLvl");
        StaticVariables.InGameStyle = PlayerPrefs.GetInt("InGameStyle");
        StaticVariables.rocketActive = PlayerPrefs.GetInt("rocketActive");
        // newGameClick follows the same int-to-bool rule as the pass flags.
        StaticVariables.newGameClick = PlayerPrefs.GetInt("newGameClick") == 0 ? false : true;

    }
}
