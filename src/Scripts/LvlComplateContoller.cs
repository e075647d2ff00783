/*
 * Runs the level-complete screen. It shows the remaining shields and energy balls, waits just over
 * one second of scaled time, then shows the score, grades it into stars and saves progress to
 * PlayerPrefs. The grade is the ratio of StaticVariables.lvlPase to StaticVariables.points, so a
 * higher score gives a smaller ratio and more stars. A passing grade records the current level's
 * result before SaveData runs; a failing grade hides the next-level button and changes the
 * caption.
 */
using UnityEngine;
using UnityEngine.UI;

public class LvlComplateContoller : MonoBehaviour
{
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject starf1;
    public GameObject starf2;
    public GameObject starf3;
    public GameObject buttonNextLvl;

    public Text score;
    public Text shildPuta;
    public Text energyPuta;
    
    /// <summary>
    /// Final total taken from StaticVariables.points, which already includes the 100-per-item
    /// bonus.
    /// </summary>
    int currentScore;
    /// <summary>
    /// Counts scaled seconds toward the one-time reveal; start stays true until that reveal has
    /// run.
    /// </summary>
    float timer;
    public Text lowPoints;
    bool start;
    /// <summary>
    /// Target taken from StaticVariables.lvlPase and used as the numerator of the grade ratio.
    /// </summary>
    int LvlPasePoints;

    // Start is called before the first frame update
    void Start()
    {
        shildPuta.text = StaticVariables.shild.ToString();
        energyPuta.text = StaticVariables.energyBall.ToString();
        currentScore = StaticVariables.points;
        score.text = string.Empty;
        start = true;
        timer = 0;
        LvlPasePoints = StaticVariables.lvlPase;
        // All stars, empty-star markers and the next-level button begin hidden; StarLoad shows the
        // ones the grade calls for.
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);
        starf1.SetActive(false);
        starf2.SetActive(false);
        starf3.SetActive(false);
        buttonNextLvl.SetActive(false);
        lowPoints.text = "LEVEL COMPLETED!";
        StaticVariables.adInvActive = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (start)
        {
            timer += Time.deltaTime;

            // Fires on the first frame after one second of scaled time, and only once, because
            // start is then cleared.
            if (timer > 1f)
            {
                // The loop finishes within a single frame, so the text ends up showing
                // currentScore. A negative score skips the loop and leaves the text empty.
                for (int a = 0; a <= currentScore; a++)
                {
                    score.text = a.ToString();
                }
                StarLoad();
                start = false;
                // SaveData runs after StarLoad so the pass flag and star count set by
                // UpdateVariables are included in what is written.
                SaveData();
            }

        }


    }
    void StarLoad()
    {
        // Example with lvlPase 600: a score of 640 gives 0.94 (3 stars), 400 gives 1.5 (2), 200
        // gives 3 (1) and 100 gives 6 (failed). A score of 0 with a positive target divides to
        // infinity, and a negative score gives a negative ratio; both land in the failed branch.
        float points = (float)LvlPasePoints / currentScore;

        // Failing shows the three empty-star markers and leaves stored pass flags and stars as
        // they were. SaveData still writes the points that GameManager already stored for this
        // level.
        if (points > 4f || points < 0f)
        {
            starf1.SetActive(true);
            starf2.SetActive(true);
            starf3.SetActive(true);
            buttonNextLvl.SetActive(false);
            lowPoints.text = "LEVEL FAILED!";
        }
        // The ranges do not overlap, so at most one of these branches runs.
        if (points <= 4f && points > 2f)
        {
            star1.SetActive(true);
            star2.SetActive(false);
            star3.SetActive(false);
            buttonNextLvl.SetActive(true);
            UpdateVariables(1);
            


        }
        if (points <= 2f && points > 1.2)
        {
            star1.SetActive(true);
            star2.SetActive(false);
            star3.SetActive(true);
            buttonNextLvl.SetActive(true);
            UpdateVariables(2);

        }
        if (points <= 1.2 && points > 0f)
        {
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            buttonNextLvl.SetActive(true);
            UpdateVariables(3);

        }
    }
    
    /// <summary>
    /// Writes every per-level slot from the current StaticVariables values, not only this level's,
    /// along with NextLvl. The keys must match those LoadManager reads.
    /// </summary>
    void SaveData()
    {
        PlayerPrefs.SetInt("lvl1Points", StaticVariables.lvl1Points);
        PlayerPrefs.SetInt("lvl2Points", StaticVariables.lvl2Points);
        PlayerPrefs.SetInt("lvl3Points", StaticVariables.lvl3Points);
        PlayerPrefs.SetInt("lvl4Points", StaticVariables.lvl4Points);
        PlayerPrefs.SetInt("lvl5Points", StaticVariables.lvl5Points);
        PlayerPrefs.SetInt("lvl6Points", StaticVariables.lvl6Points);
        PlayerPrefs.SetInt("lvl7Points", StaticVariables.lvl7Points);
        PlayerPrefs.SetInt("lvl8Points", StaticVariables.lvl8Points);
        PlayerPrefs.SetInt("lvl9Points", StaticVariables.lvl9Points);
        PlayerPrefs.SetInt("lvl10Points", StaticVariables.lvl10Points);
        PlayerPrefs.SetInt("lvl11Points", StaticVariables.lvl11Points);
        PlayerPrefs.SetInt("lvl12Points", StaticVariables.lvl12Points);
        PlayerPrefs.SetInt("lvl13Points", StaticVariables.lvl13Points);
        PlayerPrefs.SetInt("lvl14Points", StaticVariables.lvl14Points);
        PlayerPrefs.SetInt("lvl15Points", StaticVariables.lvl15Points);
        PlayerPrefs.SetInt("lvl16Points", StaticVariables.lvl16Points);
        // Pass flags are written as 1 or 0, which LoadManager turns back into bools.
        PlayerPrefs.SetInt("lvl1Pase", StaticVariables.lvl1Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl2Pase", StaticVariables.lvl2Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl3Pase", StaticVariables.lvl3Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl4Pase", StaticVariables.lvl4Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl5Pase", StaticVariables.lvl5Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl6Pase", StaticVariables.lvl6Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl7Pase", StaticVariables.lvl7Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl8Pase", StaticVariables.lvl8Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl9Pase", StaticVariables.lvl9Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl10Pase", StaticVariables.lvl10Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl11Pase", StaticVariables.lvl11Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl12Pase", StaticVariables.lvl12Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl13Pase", StaticVariables.lvl13Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl14Pase", StaticVariables.lvl14Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl15Pase", StaticVariables.lvl15Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl16Pase", StaticVariables.lvl16Pase ? 1 : 0);
        PlayerPrefs.SetInt("lvl1StarsGet", StaticVariables.lvl1StarsGet);
        PlayerPrefs.SetInt("lvl2StarsGet", StaticVariables.lvl2StarsGet);
        PlayerPrefs.SetInt("lvl3StarsGet", StaticVariables.lvl3StarsGet);
        PlayerPrefs.SetInt("lvl4StarsGet", StaticVariables.lvl4StarsGet);
        PlayerPrefs.SetInt("lvl5StarsGet", StaticVariables.lvl5StarsGet);
        PlayerPrefs.SetInt("lvl6StarsGet", StaticVariables.lvl6StarsGet);
        PlayerPrefs.SetInt("lvl7StarsGet", StaticVariables.lvl7StarsGet);
        PlayerPrefs.SetInt("lvl8StarsGet", StaticVariables.lvl8StarsGet);
        PlayerPrefs.SetInt("lvl9StarsGet", StaticVariables.lvl9StarsGet);
        PlayerPrefs.SetInt("lvl10StarsGet", StaticVariables.lvl10StarsGet);
        PlayerPrefs.SetInt("lvl11StarsGet", StaticVariables.lvl11StarsGet);
        PlayerPrefs.SetInt("lvl12StarsGet", StaticVariables.lvl12StarsGet);
        PlayerPrefs.SetInt("lvl13StarsGet", StaticVariables.lvl13StarsGet);
        PlayerPrefs.SetInt("lvl14StarsGet", StaticVariables.lvl14StarsGet);
        PlayerPrefs.SetInt("lvl15StarsGet", StaticVariables.lvl15StarsGet);
        PlayerPrefs.SetInt("lvl16StarsGet", StaticVariables.lvl16StarsGet);
        PlayerPrefs.SetInt("NextLvl", StaticVariables.NextLvl);

    }
    /// <summary>
    /// Sets the star count for lvlID 1 to 16 to _stars, replacing any earlier count even if it was
    /// higher. It marks levels 1 to 15 passed, and any other id changes nothing.
    /// </summary>
    void UpdateVariables(int _stars)
    {
        if (StaticVariables.lvlID == 1)
        {
            StaticVariables.lvl1Pase = true;
            StaticVariables.lvl1StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 2)
        {
            StaticVariables.lvl2Pase = true;
            StaticVariables.lvl2StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 3)
        {
            StaticVariables.lvl3Pase = true;
            StaticVariables.lvl3StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 4)
        {
            StaticVariables.lvl4Pase = true;
            StaticVariables.lvl4StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 5)
        {
            StaticVariables.lvl5Pase = true;
            StaticVariables.lvl5StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 6)
        {
            StaticVariables.lvl6Pase = true;
            StaticVariables.lvl6StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 7)
        {
            StaticVariables.lvl7Pase = true;
            StaticVariables.lvl7StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 8)
        {
            StaticVariables.lvl8Pase = true;
            StaticVariables.lvl8StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 9)
        {
            StaticVariables.lvl9Pase = true;
            StaticVariables.lvl9StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 10)
        {
            StaticVariables.lvl10Pase = true;
            StaticVariables.lvl10StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 11)
        {
            StaticVariables.lvl11Pase = true;
            StaticVariables.lvl11StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 12)
        {
            StaticVariables.lvl12Pase = true;
            StaticVariables.lvl12StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 13)
        {
            StaticVariables.lvl13Pase = true;
            StaticVariables.lvl13StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 14)
        {
            StaticVariables.lvl14Pase = true;
            StaticVariables.lvl14StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 15)
        {
            StaticVariables.lvl15Pase = true;
            StaticVariables.lvl15StarsGet = _stars;
        }
        if (StaticVariables.lvlID == 16)
        {
            StaticVariables.lvl16StarsGet = _stars;
        }

    }
}
