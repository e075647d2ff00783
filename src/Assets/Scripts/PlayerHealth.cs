using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Checks the distance to the sun and black hole each frame. It drains the health slider near the
/// sun, lowers tap force near the black hole, and destroys the player on a meteor hit or inside the
/// destroy distances.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
    //health variable
    public float health = 100f;
    //nizovi sa svim meteorima, shildovima i energy ballovima
    GameObject[] meteor;
    GameObject[] shild;
    GameObject[] energyBall;
    //timer koji daje player-u 3s da se krece prije nego se uvede black hole
    public float timer;
    //rididbody, boom, i box collider za player-a
    Rigidbody2D rb;
    public GameObject boom;
    Vector3 rocketPosition;
    PolygonCollider2D rockedBoxCollider;
    //sunce
    GameObject sun;
    public float Demage;
    public Vector3 sunPosition;
    public Vector3 blacHolePosition;
    public float distance;
    public float blackDistance;
    public float destroyDistance;
    public float blackDestroyDistance;
    //healthBAr slider
    public Slider healthSlider;
    //bh
    GameObject blackHole;
    //text za shild i energyBall
    public Text numShild;
    public Text numFire;


    private void Awake()
    {

      // isDead is static and outlives the previous scene, so it is cleared first. Otherwise the
      // first Update would call Die.
      StaticVariables.isDead = false;
      rb = GetComponent<Rigidbody2D>();
      rb.simulated = true;
      boom.SetActive(false);
      rockedBoxCollider = gameObject.GetComponent<PolygonCollider2D>();
      // The collider starts as a trigger so meteors pass through and are caught in
      // OnTriggerEnter2D. Update makes it solid only while the shield is active.
      rockedBoxCollider.isTrigger = true;
      //text za shild i energyBall
      numShild.text = StaticVariables.shild.ToString();
      numFire.text = StaticVariables.energyBall.ToString();
      //disable health bar
      healthSlider.enabled = false;
      //settings za tap force i energy efect
      SetSettings();
      //postave shild i energy ball na false
      StaticVariables.shildActivate = false;
      StaticVariables.energyBallActivate = false;
    }
    private void Update()
    {

        //repsawnanje taga i objekta na svakom framwu - nalazi missing gameobjecte
        meteor = GameObject.FindGameObjectsWithTag("meteor");
        shild = GameObject.FindGameObjectsWithTag("shildBall");
        energyBall = GameObject.FindGameObjectsWithTag("energyBall");
        sun = GameObject.FindGameObjectWithTag("sun");
        blackHole = GameObject.FindGameObjectWithTag("blackHole");
        //pozicija rocket-a
        rocketPosition = gameObject.transform.position;
        // pokretanje metode za update shild i energy ball textova
        ItemCounter();
        //distanca od solncakoji dodaje disance na svakom framwu i sunce se nalazi u ruke(missing gameobject tag "sun")
        timer += Time.deltaTime;
        // Hazards are ignored for the first 3 s. This class never resets timer, so the grace
        // period happens once per player instance.
        if (timer > 3f)
        {
            if (sun != null)
            {
                sunPosition = sun.transform.position;
                distance = Vector3.Distance(sunPosition, rocketPosition);
                // ubacivanje suncevog burn effekta ako je rokceta unutar suncevog polumjera
                if (distance <= StaticVariables.sunDetectRadios)
                {
                    StaticVariables.inSunRadius = true;
                    TakeDemage();
                }
                // At a distance exactly equal to the radius both blocks run: damage is taken and
                // inSunRadius ends false.
                if (distance >= StaticVariables.sunDetectRadios)
                {
                    StaticVariables.inSunRadius = false;
                }
                //ako je rocketa unutar minimalne distance smrt
                if (distance <= destroyDistance)
                {
                    Die(rocketPosition);
                    StaticVariables.isDead = true;
                }
            }
            // distanca za black hole
            if (blackHole != null)
            {
                blacHolePosition = blackHole.transform.position;
                blackDistance = Vector3.Distance(blacHolePosition, rocketPosition);
                //ako je player unutar radiousa black hole-a smanjenje tap forca
                if (blackDistance <= StaticVariables.blackDetectRadios)
                {
                    StaticVariables.inBlackRadius = true;
                    BlackHole();
                }
                //ako je player van zone black hole-a vracanje tap forcea na default
                if (blackDistance >= StaticVariables.blackDetectRadios)
                {
                    StaticVariables.inBlackRadius = false;
                    // Leaving the radius sets tapForce to 200, the style 0 value, whatever
                    // SetSettings chose.
                    StaticVariables.tapForce = 200;
                }
                //ako je postignuta minimalna distanca za smrt
                if (blackDistance <= blackDestroyDistance)
                {
                    Die(rocketPosition);
                    StaticVariables.isDead = true;

                }
            }
        }
        //ako je isdead true pokrece Die methodu
        if (StaticVariables.isDead)
        {
            Die(rocketPosition);
        }
        //shild activation
        if (StaticVariables.shildActivate == true)
        {
            rockedBoxCollider.isTrigger = false;
        }
        else if(StaticVariables.shildActivate == false)
        {
            rockedBoxCollider.isTrigger = true;
        }

    }



    /// <summary>
    /// rocketActive 0, 1 and 2 pick the settings. Any other value keeps whatever the statics held
    /// before.
    /// </summary>
    private void SetSettings()
    {
        //default easy

        if (StaticVariables.rocketActive == 0)
        {
            StaticVariables.shildDuration = 5f;
            StaticVariables.tapForce = 200f;
            StaticVariables.energyEfect = 2.5f;
        }
        //Medium
        if (StaticVariables.rocketActive == 1)
        {
            StaticVariables.shildDuration = 4f;
            StaticVariables.tapForce = 210f;
            StaticVariables.energyEfect = 3.5f;
        }
        //Hard
        if (StaticVariables.rocketActive == 2)
        {
            StaticVariables.shildDuration = 7f;
            StaticVariables.tapForce = 215f;
            StaticVariables.energyEfect = 2.8f;
        }

    }


    //onTrigger kolizije za metore shild i energy ball upotrebljavaju se array koji su spawanuju na svakom framwu zbog utagivanja missing gameobjectova
    private void OnTriggerEnter2D(Collider2D other)
    {
        foreach (GameObject _meteor in meteor)
        {
            if (other.gameObject == _meteor)
            {
                // A meteor hit only sets the flag; Die runs in the next Update.
                StaticVariables.isDead = true;

            }
        }
        foreach (GameObject _shild in shild)
        {
            if (other.gameObject == _shild)
            {
                Destroy(other.gameObject);
                StaticVariables.shild++;
            }
        }
        foreach (GameObject _energyBall in energyBall)
        {
            if (other.gameObject == _energyBall)
            {
                Destroy(other.gameObject);
                StaticVariables.energyBall++;
            }
        }


    }
    // methoda za oduzimanje healtha za player-a
    void TakeDemage()
    {
     // Drains 0.1 per second in the sun (deltaTime / 100 * 10). At 60 fps that is about 0.0017 per
     // frame.
     healthSlider.value -= (Time.deltaTime / 100) * 10;
    }
    //method za black hole
    void BlackHole()
    {
        //tap force na player-u se drasticno smanjuje jer se on ne nalazi more pod njegovom kontrolom
        StaticVariables.tapForce = 100f;
        //unutar black hole zone oduzimaju se poeni
        if (StaticVariables.inBlackRadius == true)
        {
            // The int cast truncates: at 60 fps, 0.0167 * 10 = 0.167 becomes 0. Points drop only
            // on frames longer than 0.1 s.
            StaticVariables.points -= (int)(Time.deltaTime * 10);
        }
    }
    //death method: u rb istanci postavljamo player-a simulated na false znaci da ne reaguje na kolizije na ostale GameObjejcte
    //vracamo poziciju boom object-a na player position zatim aktivira boom
    //zatim unistava player objekat
    //postavlja check na true
    void Die(Vector3 _rocketPosition)
    {
        rb.simulated = false;
        boom.transform.position = _rocketPosition;
        boom.SetActive(true);
        // Destroy takes effect at the end of the frame, so the lines after it and the rest of
        // Update still run.
        Destroy(gameObject);
        StaticVariables.check = true;
    }
    //razmjenjivanje shild i energyball changa, num shild, num fire su textovi
    void ItemCounter()
    {
        numShild.text = StaticVariables.shild.ToString();
        numFire.text = StaticVariables.energyBall.ToString();
    }

}
