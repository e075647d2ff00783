/*
 * Holds the game's shared state as static fields that the MonoBehaviours read and write every
 * frame. Each LvlN method loads one level's spawn flags, intervals, speeds and counts.
 * ObjectSpawnManager polls these values in Update. PlayerHealth and TapController read and change
 * the death, pickup, shield and movement fields, and SunContoller copies moveSpeedSun at Start.
 * Static values persist across scene loads, so whatever one LvlN call writes stays until another
 * call overwrites it.
 */
using UnityEngine;

public static class StaticVariables
{
    /// <summary>
    /// The body is empty, so calling it changes nothing.
    /// </summary>
    public static void UpdateVariables()
    {



    }
    /// <summary>
    /// A field that a LvlN method does not assign keeps its previous value, which is why most of
    /// these methods restate every spawn flag, including the false ones.
    /// </summary>
    public static void Lvl1()
    {
        //MALI ONLY
        lvlID = 1;
        // Only small meteors spawn here, one every second.
        meteorMaliActive = true;
        meteorSrednjiActive = false;
        meteorVelikiActive = false;
        maliTime = 1f;
        moveSpeedMali = 6f;
        lvlPase = 580;
        energyBallSpawn = false;
        shildSpawn = false;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl2()
    {
        //MALI FASTER
        lvlID = 2;
        meteorMaliActive = true;
        meteorSrednjiActive = false;
        meteorVelikiActive = false;
        // Halving maliTime from Lvl1 gives about two small meteors a second at the same speed.
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        lvlPase = 550;
        energyBallSpawn = false;
        shildSpawn = false;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl3()
    {
        //SREDNJI SLOVER
        lvlID = 3;

        // Switches to medium meteors only, one a second at speed 3.
        meteorMaliActive = false;
        meteorSrednjiActive = true;
        meteorVelikiActive = false;
        srednjiTime = 1f;
        moveSpeedSrednji = 3f;
        lvlPase = 600;
        energyBallSpawn = false;
        shildSpawn = false;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl4()
    {
        //SREDNJI + ENERGY BALL
        lvlID = 4;
        meteorMaliActive = false;
        meteorSrednjiActive = true;
        meteorVelikiActive = false;
        // The first pickup appears here: the spawner adds an energy ball every 5 s while medium
        // meteors come every 0.5 s.
        energyBallSpawn = true;
        energyTime = 5f;
        srednjiTime = 0.5f;
        moveSpeedSrednji = 6f;
        lvlPase = 500;
        shildSpawn = false;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;

    }
    public static void Lvl5()
    {
        //MALI + SREDNJI + ENERGY BALL
        lvlID = 5;
        // Small and medium meteors run on separate spawner timers: one small meteor each second
        // and one medium meteor every 2 s.
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = false;
        energyBallSpawn = true;
        energyTime = 5f;
        srednjiTime = 2f;
        moveSpeedSrednji = 3f;
        maliTime = 1f;
        moveSpeedMali = 6f;
        lvlPase = 500;
        shildSpawn = false;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl6()
    {
        //MALI + SREDNJI + ENERGY BALL + SHILD
        lvlID = 6;
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = false;
        energyBallSpawn = true;
        // Shield pickups start here, and shields and energy balls both spawn every 3 s.
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1.5f;
        moveSpeedSrednji = 4f;
        maliTime = 1f;
        moveSpeedMali = 6f;
        lvlPase = 480;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;

    }
    public static void Lvl7()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD
        lvlID = 7;
        meteorMaliActive = false;
        meteorSrednjiActive = true;
        // Large meteors appear for the first time, every 2 s at speed 3, and small meteors are
        // switched off.
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        velikiTime = 2f;
        moveSpeedVeliki = 3f;
        lvlPase = 480;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;


    }
    public static void Lvl8()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD
        lvlID = 8;
        meteorMaliActive = false;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 6f;
        // Differs from Lvl7 only in faster medium meteors (speed 6) and a shorter large-meteor
        // interval (1.5 s).
        velikiTime = 1.5f;
        moveSpeedVeliki = 3f;
        lvlPase = 480;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl9()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD + MALI

        lvlID = 9;
        // All five spawn types run together from this level on.
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        maliTime = 1f;
        moveSpeedMali = 6f;
        velikiTime = 2f;
        moveSpeedVeliki = 3f;
        lvlPase = 480;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl10()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD + MALI FASTER
        lvlID = 10;
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        // Same as Lvl9 apart from a 0.5 s small-meteor interval and lvlPase 400.
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        velikiTime = 2f;
        moveSpeedVeliki = 3f;
        lvlPase = 400;
        sunActive = false;
        sunSpawn = false;
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl11()
    {
        //MALI FASTER + NO ENEMY BALL + SUN
        lvlID = 11;
        meteorMaliActive = true;
        meteorSrednjiActive = false;
        meteorVelikiActive = false;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        lvlPase = 480;
        // Turns on the one-shot sun: the spawner creates it once, clears sunActive and lowers
        // sunBr from 2 to 1. This method does not assign the black hole flags, so they keep their
        // previous values.
        sunActive = true;
        sunSpawn = true;
        sunBr = 2;
        // PlayerHealth compares the rocket's distance to the sun with this 3.5-unit radius once
        // its own 3 s timer has passed, and applies burn damage inside it.
        sunDetectRadios = 3.5f;

    }
    public static void Lvl12()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD + MALI FASTER + SUN
        lvlID = 12;
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        velikiTime = 3f;
        moveSpeedVeliki = 3f;
        lvlPase = 400;
        // Like Lvl11, this leaves blackActive and blackSpawn as they were.
        sunActive = true;
        sunSpawn = true;
        sunBr = 1;
        sunDetectRadios = 3.5f;


    }
    public static void Lvl13()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD + MALI FASTER + SUN
        lvlID = 13;
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        velikiTime = 1.5f;
        moveSpeedVeliki = 3f;
        lvlPase = 480;
        sunActive = true;
        sunSpawn = true;
        sunBr = 2;
        sunDetectRadios = 3.5f;
        // Unlike Lvl11 and Lvl12, this sun level clears the black hole flags explicitly.
        blackActive = false;
        blackSpawn = false;
    }
    public static void Lvl14()
    {
        //MALI FASTER + NO ENEMY BALL + BLACK AND SUN
        lvlID = 14;
        meteorMaliActive = true;
        meteorSrednjiActive = false;
        meteorVelikiActive = false;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        lvlPase = 480;
        // The sun is off while the black hole is on. sunBr and sunDetectRadios are still written,
        // but the spawner needs sunActive and sunSpawn before it creates a sun.
        sunActive = false;
        sunSpawn = false;
        blackActive = true;
        blackSpawn = true;
        blackBr = 2;
        sunBr = 2;
        sunDetectRadios = 3.5f;
        // While the rocket is inside this 3.5-unit radius, PlayerHealth lowers
        // StaticVariables.tapForce to 100; outside it, PlayerHealth sets it back to 200.
        blackDetectRadios = 3.5f;
    }
    public static void Lvl15()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD + MALI FASTER + SUN + BLACK
        lvlID = 15;
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        velikiTime = 2f;
        moveSpeedVeliki = 3f;
        lvlPase = 400;
        // This is the full meteor set with both pickups and the black hole; the sun stays off even
        // though its count is set.
        sunActive = false;
        sunSpawn = false;
        blackActive = true;
        blackSpawn = true;
        blackBr = 2;
        sunBr = 2;
        sunDetectRadios = 3.5f;
        blackDetectRadios = 3.5f;

    }
    public static void Lvl16()
    {
        //SREDNJI + VELIKI + ENERGY BALL + SHILD + MALI FASTER + SUN + BLACK
        lvlID = 16;
        meteorMaliActive = true;
        meteorSrednjiActive = true;
        meteorVelikiActive = true;
        energyBallSpawn = true;
        shildSpawn = true;
        shildTime = 3f;
        energyTime = 3f;
        srednjiTime = 1f;
        moveSpeedSrednji = 5f;
        maliTime = 0.5f;
        moveSpeedMali = 6f;
        // The only change from Lvl15 is the 1.5 s large-meteor interval.
        velikiTime = 1.5f;
        moveSpeedVeliki = 3f;
        lvlPase = 400;
        sunActive = false;
        sunSpawn = false;
        blackActive = true;
        blackSpawn = true;
        blackBr = 2;
        sunBr = 2;
        sunDetectRadios = 3.5f;
        blackDetectRadios = 3.5f;
    }

    //bool za audiosource na tap skripti
    public static bool LoadManager = true;
    /// <summary>
    /// PlayerHealth sets this true on a meteor hit or inside the sun's or black hole's destroy
    /// distance, and then calls Die every frame; TapController then clears the shield and energy
    /// flags.
    /// </summary>
    public static bool isDead;
    /// <summary>
    /// PlayerHealth.Die sets this true right after destroying the rocket.
    /// </summary>
    public static bool check;
    /// <summary>
    /// While true, ObjectSpawnManager spawns nothing, and TapController turns off the rocket's
    /// rigidbody simulation and ignores its buttons.
    /// </summary>
    public static bool countDown;
    /// <summary>
    /// PlayerHealth subtracts (int)(Time.deltaTime * 10) from this in each frame the rocket spends
    /// inside the black hole radius.
    /// </summary>
    public static int points;
    // meteori
    public static int lvlID = 1;
    // inSunRaius je true ako je player unutar suncevog burn effecta i false u suprotnom sluvaju
    public static bool inSunRadius;
    // inBlackRadius je true ako je player unutar zone black hole-a
    public static bool inBlackRadius;
    //sunce
    public static bool sunActive = true;
    //Pauza
    public static bool gamePaused;

    //level done, uvedeno za menu end lvl, ne acitvira ga nista odmah prelazi u menu
    public static bool lvlDone;

    //Pause state
    public static bool lvlPaseActive;

    //shild and energyBall
    public static int shild;
    /// <summary>
    /// PlayerHealth adds one to a count when the rocket touches the matching pickup and shows both
    /// counts as text every frame; TapController removes one when an activated effect ends.
    /// </summary>
    public static int energyBall;
    /// <summary>
    /// TapController.ShildButton sets this, and it clears after shildDuration seconds; while it is
    /// true, PlayerHealth makes the rocket's PolygonCollider2D solid instead of a trigger.
    /// </summary>
    public static bool shildActivate;
    /// <summary>
    /// TapController.EnergyBallButton sets this, and it clears after 1.5 s of particle effect.
    /// </summary>
    public static bool energyBallActivate;

    //meteors
    //mali meteor
    public static bool meteorMaliActive;
    public static float moveSpeedMali;
    //srednji meteor
    public static bool meteorSrednjiActive;
    public static float moveSpeedSrednji;
    //veliki meteor
    public static bool meteorVelikiActive;
    public static float moveSpeedVeliki;

    //spawanreovi
    public static bool energyBallSpawn;
    public static bool shildSpawn;

    //timeri
    public static float maliTime;
    /// <summary>
    /// These are the seconds between spawns for each type: the spawner fires once its timer exceeds
    /// the value, so 0.5 gives roughly two spawns a second.
    /// </summary>
    public static float srednjiTime;
    public static float velikiTime;
    public static float shildTime;
    public static float energyTime;

    //speed sunca
    public static float moveSpeedSun = 1f;

    //sunce
    public static bool sunSpawn;
    /// <summary>
    /// The spawner decrements this on each sun spawn and still spawns while it is 0.
    /// </summary>
    public static int sunBr;
    public static float sunDetectRadios;
    public static float sunSpawnTime;
    //black hole
    public static bool blackSpawn;
    /// <summary>
    /// ObjectSpawnManager clears this as soon as it spawns a black hole, which limits each
    /// activation to one spawn.
    /// </summary>
    public static bool blackActive;
    public static int blackBr;
    public static float blackDetectRadios;
    //DATA PERSISTANCE
    //lvl_id
    public static int NextLvl = 1;
    //bool za uklanjanje banera
    public static bool destroyBanner;
    //BEST LVL 
    public static int lvlPase;
    // HighScore list
    public static int lvl1Points;
    /// <summary>
    /// There is one score field per level, for levels 1 to 16.
    /// </summary>
    public static int lvl2Points;
    public static int lvl3Points;
    public static int lvl4Points;
    public static int lvl5Points;
    public static int lvl6Points;
    public static int lvl7Points;
    public static int lvl8Points;
    public static int lvl9Points;
    public static int lvl10Points;
    public static int lvl11Points;
    public static int lvl12Points;
    public static int lvl13Points;
    public static int lvl14Points;
    public static int lvl15Points;
    public static int lvl16Points;
    //lvl done bools
    public static bool lvl1Pase;
    public static bool lvl2Pase;
    public static bool lvl3Pase;
    public static bool lvl4Pase;
    public static bool lvl5Pase;
    public static bool lvl6Pase;
    public static bool lvl7Pase;
    public static bool lvl8Pase;
    public static bool lvl9Pase;
    public static bool lvl10Pase;
    public static bool lvl11Pase;
    public static bool lvl12Pase;
    public static bool lvl13Pase;
    public static bool lvl14Pase;
    public static bool lvl15Pase;
    public static bool lvl16Pase;
    //zvezdice
    public static int lvl1StarsGet;
    public static int lvl2StarsGet;
    public static int lvl3StarsGet;
    public static int lvl4StarsGet;
    public static int lvl5StarsGet;
    public static int lvl6StarsGet;
    public static int lvl7StarsGet;
    public static int lvl8StarsGet;
    public static int lvl9StarsGet;
    public static int lvl10StarsGet;
    public static int lvl11StarsGet;
    public static int lvl12StarsGet;
    public static int lvl13StarsGet;
    public static int lvl14StarsGet;
    public static int lvl15StarsGet;
    public static int lvl16StarsGet;
    //BUTTON STLYE
    public static int InGameStyle;
    //rocket style
    public static int rocketActive;
    //bool za aktivaciju health slidera
    public static bool healthSliderActive;
    //Bool koji prati jeli promijenjen player != null
    public static bool audioSourceActive = true;
    // point increase settings
    public static int shildPoints;
    public static int energyBallPoints;
    //shild duration
    public static float shildDuration;
    public static int energyRadius;
    //tapForce jump
    public static float tapForce;
    //energy efect je vrijeme nakon kojrg se gasi effekt na svim magi items i gasi se meteorit
    public static float energyEfect;
    //bool za destroy na bonus items
    public static bool destroyMeteor;
    //enegy/shild hit ad settings
    public static bool AdWatched;
    public static bool newGameClick;
    public static bool adInvActive;
    // fb shared settings
    public static bool fbShared = true;
}
