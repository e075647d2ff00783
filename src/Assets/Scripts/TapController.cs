using UnityEngine;
using UnityEngine.Rendering;


//this script controls object isnide the game/ shild, energyBall, audioSource
[RequireComponent(typeof(Rigidbody2D))]
public class TapController : MonoBehaviour
{

    public float tapForce;
    public float tiltSmooth = 5;
    public  Vector3 startPos;
    public float downRotationSize = -80;
    public float forwardRotationSize = 40;
    Rigidbody2D rigidbody;
    Quaternion downRotation;
    Quaternion fowardRotation;
    public GameObject shild;
    // shild timer sets a time value for how long the shild objects is shilding on a player, duration is set per rocket style
    public float timer;
    bool ativateShils;
    public bool energyBallActivate;
    public GameObject energyPartical;
    //energyBall timer
    public float timer1;
    GameObject[] meteor;
    AudioSource asourse;
    public AudioClip shildSound;
    public AudioClip enerySound;
    bool playSound;//bool provjerava jeli clip itak vec lepo sa strane ga ne ponavlja>


    //inicialization of rigidbody and quality for efects then disables audioSource for muute
    private void Awake()
    {
        rigidbody = GetComponent<Rigidbody2D>();
        // -80 is the resting tilt that Update eases toward, and 40 is the tilt set on each tap.
        // Both are built once in Awake, so later inspector edits have no effect.
        downRotation = Quaternion.Euler(0, 0, downRotationSize);
        fowardRotation = Quaternion.Euler(0, 0, forwardRotationSize);
        shild.SetActive(false);
        timer = 0;
        ativateShils = false;
        energyBallActivate = false;
        // Copied again every frame because PlayerHealth changes the static near the black hole.
        tapForce = StaticVariables.tapForce;
        energyPartical.SetActive(false);
        timer1 = 0f;
        //audio sorce init and setting audio sorce for mute
        asourse = GetComponent<AudioSource>();
        // The object needs an AudioSource. When audioSourceActive is false the source is disabled,
        // so Play gives no sound.
        asourse.enabled = StaticVariables.audioSourceActive;
        //set play sound s e to false for next coudition in update metod
        playSound = false;
    }

    void Update()
    {

        //stops sound on level done
        if (StaticVariables.lvlDone == true)
        {
            asourse.loop = false;
            asourse.Stop();

        }

        //start plays  on game strt and pases the pase menu
        if(StaticVariables.gamePaused == false)
        {

            // playSound makes Play run once per unpause instead of restarting the clip every
            // frame. Pausing clears it, so resuming starts the clip over.
            if(playSound == false)
            {
                asourse.Play();
                playSound = true;

            }
            asourse.loop = true;
            
        }
        if(StaticVariables.gamePaused == true)
        {
            asourse.loop = false;
            asourse.Stop();
            playSound = false;
        }
        //reset shild state fot next game
        if(StaticVariables.isDead == true)
        {
            // Both the static and the local flags are cleared so no shield or energy effect
            // carries into the next game.
            StaticVariables.shildActivate = false;
            StaticVariables.energyBallActivate = false;
            energyBallActivate = false;
            ativateShils = false;
        }

        tapForce = StaticVariables.tapForce;
        //connect meteor game objects with arrays after missing object
        meteor = GameObject.FindGameObjectsWithTag("meteor");


        //shild methdo
            if (ativateShils == true)
            {
                //if timer on shild is larger then set value, set shild items to false and shild actve to false
                timer += Time.deltaTime;
                // The shield lasts shildDuration seconds, and one shield is consumed only when it
                // expires. The timer is held at 0 while inactive, so each activation gets the full
                // time.
                if (timer > StaticVariables.shildDuration)
                {
                    shild.SetActive(false);
                    StaticVariables.shildActivate = false;
                    StaticVariables.shild--;
                    ativateShils = false;
                    shild.SetActive(false);
                }
            }
            else
            {
                //reset timer
                timer = 0f;
            }



                //energyBall
            if (energyBallActivate ==true)
            {
                // The energy effect lasts a fixed 1.5 s, then one energy ball is consumed.
                timer1 += Time.deltaTime;
                //providng particles for energyball
                energyPartical.SetActive(true);
                //timing of disableing effect
                if (timer1 >= 1.5f)
                {
                    //disable particle
                    energyPartical.SetActive(false);
                    //energy ball false
                    StaticVariables.energyBallActivate = false;
                    //use up one energyball
                    StaticVariables.energyBall--;
                    //energy ball false
                    energyBallActivate = false;
                    //set eneryball timer back to 0
                    timer1 = 0f;

                }
            }

        // Physics only runs during play. During the countdown or after the level ends, the rocket
        // stays frozen.
        if (StaticVariables.countDown == false && StaticVariables.lvlDone == false)
        {
            // rocket rotation
            transform.rotation = Quaternion.Lerp(transform.rotation, downRotation, tiltSmooth * Time.deltaTime);
            //this provides rigidbody simulation for tap metho/ tapControl
            rigidbody.simulated = true;
        }
        else
        {
            rigidbody.simulated = false;
        }


    }
    //started shild method
    public void ShildButton()
    {
        if (StaticVariables.countDown == false && StaticVariables.lvlDone == false)
        {
            if (StaticVariables.isDead == false || StaticVariables.gamePaused == false)
            {
                //chekc how many items
                if (StaticVariables.shild > 0)
                {
                    //sound
                    if (StaticVariables.audioSourceActive == true && asourse != null)
                    {
                        asourse.PlayOneShot(shildSound);
                    }
                    shild.SetActive(true);
                    ativateShils = true;
                    StaticVariables.shildActivate = true;
                }
            }
        }
    }
    // started energyball
    public void EnergyBallButton()
    {
        if (StaticVariables.countDown == false && StaticVariables.lvlDone == false)
        {
            if (StaticVariables.isDead == false || StaticVariables.gamePaused == false)
            {
                //chekc how many items
                if (StaticVariables.energyBall > 0)
                {
                    //sound 
                    if (StaticVariables.audioSourceActive == true && asourse != null)
                    {
                        asourse.PlayOneShot(enerySound);
                    }
                    energyBallActivate = true;
                    StaticVariables.energyBallActivate = true;


                }
            }
        }
    }
    //started controling tap methods for menu tap.force
    public void TapButton()
    {
        if (StaticVariables.countDown == false && StaticVariables.lvlDone == false)
        {
            if (StaticVariables.isDead == false || StaticVariables.gamePaused == false)
            {
                //adding degres on rotation
                transform.rotation = fowardRotation;
                //resets velocity and just adds force on y
                if (rigidbody != null)
                {
                    // Velocity is zeroed first so every tap gives the same lift whatever the fall
                    // speed. ForceMode2D.Force applies over one physics step: with tapForce 200
                    // and fixedDeltaTime 0.02, the velocity change is 4 divided by the mass.
                    rigidbody.velocity = Vector3.zero;
                    rigidbody.AddForce(Vector2.up * tapForce, ForceMode2D.Force);
                }
            }
        }

    }
    //baing a sound in the game
    void PlaySound(AudioClip _sound)
    {
        asourse.PlayOneShot(_sound);


    }
}
