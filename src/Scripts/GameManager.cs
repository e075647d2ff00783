/*
 * Runs one level in play. On scene load it resets the shared flags in StaticVariables and shows a
 * three-second countdown. It then grows a score and a progress counter each frame until the
 * counter reaches StaticVariables.lvlPase or the player dies. On completion it adds 100 per
 * remaining shield and energy ball, stores the total and opens the completion menu; on death it
 * plays the explosion and opens the game-over menu. Public button methods handle pause, resume,
 * quit, restart and next level, the last two preparing level settings through LoadNextLVL before
 * loading a scene by build index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Kept as a float so the small per-frame gains of Time.deltaTime * 10 add up; it is shown and
    /// stored as its truncated int.
    /// </summary>
    float currentPoints;
    public int points;
    /// <summary>
    /// Level progress, rising 10 per second of scaled time while alive; the level ends when it
    /// reaches StaticVariables.lvlPase.
    /// </summary>
    private float lvlPaseCounter;
    public Text scoreText;
    private int shildPoints;
    private int energyBallPoints;
    public GameObject pauseMenu;
    public GameObject quitMenu;
    public GameObject gameOverMenu;
    public Text countDownText;
    public Text lvlText;
    public Text nextLvl;
    private bool startCountDown;
    public GameObject LvlCompliteMenu;
    public GameObject lvlFailed;
    public Slider lvlEndSlider;
    private AudioSource audioSource;
    public AudioClip explosion;
    public AudioClip click;


    void Awake()
    {
        currentPoints = 0;
        lvlPaseCounter = 0;
        // Time scale is global and survives scene loads, and this class sets it to 0 on pause and
        // death, so it is put back to 1 before play starts.
        Time.timeScale = 1;
        StaticVariables.gamePaused = false;
        StaticVariables.isDead = false;
        pauseMenu.SetActive(false);
        quitMenu.SetActive(false);
        gameOverMenu.SetActive(false);
        StaticVariables.check = false;
        // Set before the coroutine starts so Update skips scoring and progress from the very first
        // frame.
        StaticVariables.countDown = true;
        countDownText.text = "3";
        StartCoroutine("CountDown");
        // With AdWatched set the level starts with one shield and one energy ball, each worth 100
        // bonus points if still held at completion; otherwise both start at 0.
        if (!StaticVariables.AdWatched)
        {
            
            StaticVariables.energyBall = 0;
            StaticVariables.shild = 0;
            
        }
        else
        {

            StaticVariables.energyBall = 1;
            StaticVariables.shild = 1;

        }
        startCountDown = false;
        LvlCompliteMenu.SetActive(false);
        lvlText.text = "LEVEL";
        nextLvl.text = StaticVariables.lvlID.ToString();
        lvlEndSlider.value = 0;
        StaticVariables.lvlDone = false;
        audioSource = GetComponent<AudioSource>();
        audioSource.enabled = StaticVariables.audioSourceActive;
    }

    void Update()
    {
        if (startCountDown)
        {
            StartCoroutine("CountDown");
            startCountDown = false;
        }
        // Scoring and progress both wait for the countdown to end and stop once lvlDone is set, so
        // the total cannot change after it is recorded.
        if (!StaticVariables.countDown && !StaticVariables.lvlDone) {

            PointCounter();

        }
        scoreText.text = "Score: " + ((int)currentPoints).ToString();
        
        if (!StaticVariables.lvlDone && !StaticVariables.countDown) {

            LvlPasePonts();
        
        }
        // Within 50 progress units (5 seconds at 10 per second) of the end, every spawn flag and
        // both radius flags are cleared on each frame; with lvlPase 600 this starts at 550.
        if (lvlPaseCounter >= StaticVariables.lvlPase - 50 && !StaticVariables.isDead)
        {
            StaticVariables.meteorSrednjiActive = false;
            StaticVariables.meteorMaliActive = false;
            StaticVariables.meteorVelikiActive = false;
            StaticVariables.shildSpawn = false;
            StaticVariables.energyBallSpawn = false;
            StaticVariables.blackSpawn = false;
            StaticVariables.sunSpawn = false;
            StaticVariables.inSunRadius = false;
            StaticVariables.inBlackRadius = false;
        }
        // With lvlPase 600 this fires after 60 seconds of live play. Example: score 540 with one
        // shield and no energy ball gives 540 + 100 + 0 = 640. Setting lvlDone stops the counters,
        // and resetting lvlPaseCounter to 0 keeps this block and the spawn cutoff above from
        // firing again.
        if (lvlPaseCounter >= StaticVariables.lvlPase)
        {
            shildPoints = StaticVariables.shild * 100;
            energyBallPoints = StaticVariables.energyBall * 100;
            StaticVariables.lvlDone = true;
            StaticVariables.points = (int)currentPoints + shildPoints + energyBallPoints;
            SetLVLPoints();
            LvlCompliteMenu.SetActive(true);
            lvlPaseCounter = 0;
            StaticVariables.NextLvl = StaticVariables.lvlID + 1;
        }
        // Runs only when check and isDead are both set, and clearing check makes it run once. Time
        // keeps running for 0.9 s before GameStop freezes it, while the game-over menu opens at
        // once.
        if(StaticVariables.check && StaticVariables.isDead)
        {
            PlaySound(explosion);
            StaticVariables.lvlDone = false;
            Invoke("GameStop", 0.9f);
            gameOverMenu.SetActive(true);
            StaticVariables.check = false;
            
        }
       
    }
    
    void PointCounter()
    {
        // Score rises 10 per second while alive outside both radii, falls 10 per second while
        // alive inside either, and freezes once dead; it can go below zero.
        if (!StaticVariables.isDead && !StaticVariables.inSunRadius && !StaticVariables.inBlackRadius)
        {
            currentPoints += Time.deltaTime * 10;
        }
        else if (!StaticVariables.isDead)
        {
            if (StaticVariables.inSunRadius || StaticVariables.inBlackRadius)
            {
                currentPoints -= Time.deltaTime * 10;
            }

        }
    }
    void PlaySound(AudioClip _sound)
    {
        audioSource.PlayOneShot(_sound);
    }
    void LvlPasePonts()
    {
        // The maximum is set again on every frame from lvlPase; counter and slider freeze on
        // death.
        lvlEndSlider.maxValue = StaticVariables.lvlPase;
        if (!StaticVariables.isDead)
        {
            lvlPaseCounter += Time.deltaTime * 10;
            lvlEndSlider.value = lvlPaseCounter;
        }
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so a zero timeScale stalls the countdown. It shows 3, 2 and
    /// 1 for one second each, then clears the text and releases countDown.
    /// </summary>
    IEnumerator CountDown()
    {
        StaticVariables.countDown = true;
        int count = 3;
        for (int i = 0; i < count; i++)
        {
            countDownText.text = (count - i).ToString();
            yield return new WaitForSeconds(1f);
        }
        countDownText.text = string.Empty;
        StaticVariables.countDown = false;

    }
    void GameStop()
    {
        Time.timeScale = 0;
    }
    public void PauseButton()
    {
        // Pausing is refused when dead, after completion, or when already paused; it freezes time
        // until ResumeButton restores it.
        if (!StaticVariables.isDead && !StaticVariables.lvlDone && !StaticVariables.gamePaused)
        {
            PlaySound(click);
            Time.timeScale = 0;
            pauseMenu.SetActive(true);
            StaticVariables.gamePaused = true;
        }
        

    }
    /// <summary>
    /// LoadNextLVL sets StaticVariables up for lvlID + 1 before build index 1 is loaded.
    /// </summary>
    public void NextLvlButton()
    {
        PlaySound(click);
        LoadNextLVL(StaticVariables.lvlID + 1);
        SceneManager.LoadScene(1);
    }
    public void MenuButton()
    {
        PlaySound(click);
        SceneManager.LoadScene(0);
    }
    public void ResumeButton()
    {
        PlaySound(click);
        pauseMenu.SetActive(false);
        StaticVariables.gamePaused = false;
        Time.timeScale = 1;
    }
    /// <summary>
    /// Clears power-up activation and radius flags, sets countDown and reapplies the current
    /// level's settings before loading build index 2.
    /// </summary>
    public void RestartButton()
    {
        PlaySound(click);
        StaticVariables.shildActivate = false;
        StaticVariables.energyBallActivate = false;
        StaticVariables.inSunRadius = false;
        StaticVariables.inBlackRadius = false;
        StaticVariables.countDown = true;
        LoadNextLVL(StaticVariables.lvlID);
        SceneManager.LoadScene(2);
    }
    /// <summary>
    /// The menu hidden depends on isDead: the pause menu while alive, the game-over menu after
    /// death. PauseQuitCancle reverses the same choice.
    /// </summary>
    public void PauseQuit()
    {
        PlaySound(click);
        if (!StaticVariables.isDead)
        {
            pauseMenu.SetActive(false);
        }
        else
        {
            gameOverMenu.SetActive(false);
        }
        quitMenu.SetActive(true);
    }
    public void PauseQuitCancle()
    {
        PlaySound(click);
        if (!StaticVariables.isDead)
        {
            pauseMenu.SetActive(true);
        }
        else
        {
            gameOverMenu.SetActive(true);
        }
        quitMenu.SetActive(false);

    }
    public void QuitButton()
    {
        PlaySound(click);
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Copies StaticVariables.points into the slot for lvlID 1 to 16, replacing any earlier value
    /// even if it was higher; other ids store nothing.
    /// </summary>
    void SetLVLPoints()
    {
        if (StaticVariables.lvlID == 1)
        {
            StaticVariables.lvl1Points = StaticVariables.points;
        }
        if (StaticVariables.lvlID == 2)
        {
            StaticVariables.lvl2Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 3)
        {
            StaticVariables.lvl3Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 4)
        {
            StaticVariables.lvl4Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 5)
        {
            StaticVariables.lvl5Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 6)
        {
            StaticVariables.lvl6Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 7)
        {
            StaticVariables.lvl7Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 8)
        {
            StaticVariables.lvl8Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 9)
        {
            StaticVariables.lvl9Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 10)
        {
            StaticVariables.lvl10Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 11)
        {
            StaticVariables.lvl11Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 12)
        {
            StaticVariables.lvl12Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 13)
        {
            StaticVariables.lvl13Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 14)
        {
            StaticVariables.lvl14Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 15)
        {
            StaticVariables.lvl15Points = StaticVariables.points;

        }
        if (StaticVariables.lvlID == 16)
        {
            StaticVariables.lvl16Points = StaticVariables.points;

        }
        
    }
    /// <summary>
    /// Being static, it needs no GameManager instance. An id from 1 to 16 calls the matching
    /// StaticVariables.LvlN setup method, and any other id, such as 0 or 17, calls nothing.
    /// </summary>
    public static void LoadNextLVL(int _lvlID)
    {
        if(_lvlID == 1)
        {
            StaticVariables.Lvl1();
        }
        if (_lvlID == 2)
        {
            StaticVariables.Lvl2();
        }
        if (_lvlID == 3)
        {
            StaticVariables.Lvl3();
        }
        if (_lvlID == 4)
        {
            StaticVariables.Lvl4();
        }
        if (_lvlID == 5)
        {
            StaticVariables.Lvl5();
        }
        if (_lvlID == 2)
        {
            StaticVariables.Lvl2();
        }
        if (_lvlID == 6)
        {
            StaticVariables.Lvl6();
        }
        if (_lvlID == 7)
        {
            StaticVariables.Lvl7();
        }
        if (_lvlID == 8)
        {
            StaticVariables.Lvl8();
        }
        if (_lvlID == 9)
        {
            StaticVariables.Lvl9();
        }
        if (_lvlID == 10)
        {
            StaticVariables.Lvl10();
        }
        if (_lvlID == 11)
        {
            StaticVariables.Lvl11();
        }
        if (_lvlID == 12)
        {
            StaticVariables.Lvl12();
        }
        if (_lvlID == 13)
        {
            StaticVariables.Lvl13();
        }
        if (_lvlID == 14)
        {
            StaticVariables.Lvl14();
        }
        if (_lvlID == 15)
        {
            StaticVariables.Lvl15();
        }
        if (_lvlID == 16)
        {
            StaticVariables.Lvl16();
        }
    }
}
