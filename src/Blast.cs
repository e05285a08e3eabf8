/*
 * Counts hits on objects tagged "vaat", destroying each one, spawning an explosion and a shatter
 * effect under fatakeContainer, and playing a click. It shows the ui object on reaching
 * "DeadPoint", and resets both static speeds on "resetSpeed". jaal_speed is static, so
 * TouchControl lowers it from outside and RetryJaal sets it back. The score is copied into both
 * Text fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blast : MonoBehaviour
{   public Transform target;
    /// <summary>
    /// Shared by the class, not per instance; it is set back to 10 both here on "resetSpeed" and in
    /// RetryJaal.
    /// </summary>
    public static float jaal_speed = 10f;
    public GameObject ui;
    private Vector3 tempPos;
    private DestroyChildren destroyChildren;
    private ParticleMenu particleMenu;
    public GameObject fatakeContainer;
    private Rigidbody rgd;
    public GameObject explosionObj;
    public GameObject shatterObj;
    public AudioClip Cick1;

    private int scoreCount;

    //for UI Score 
    public Text scoreCountTxt; 
    public Text scoreCountTxtInPopup;
    private CameraMove cameraMove;

    // Start is called before the first frame update
    void Start()
    {   tempPos = transform.position;
        destroyChildren = GetComponent<DestroyChildren>();
        particleMenu = GetComponent<ParticleMenu>();
        rgd = gameObject.GetComponent<Rigidbody>();
        
    }

    // Update is called once per frame
    void Update()
    {   
        // The "D" format prints the plain integer, e.g. a score of 12 shows as "12".
        scoreCountTxt.text = scoreCount.ToString("D");
        scoreCountTxtInPopup.text = scoreCount.ToString("D");
    }
    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "vaat")
        {   
            scoreCount++;

            Destroy(col.gameObject);
            // Effects spawn at this object's own position and rotation, not at the destroyed
            // object's.
            GameObject newExplosionObj= Instantiate(explosionObj,transform.position,transform.rotation) ;
            newExplosionObj.transform.SetParent(fatakeContainer.transform);
            GetComponent<AudioSource>().PlayOneShot(Cick1);
            GameObject newShatterObj= Instantiate(shatterObj,transform.position,transform.rotation) ;
            newShatterObj.transform.SetParent(fatakeContainer.transform);
            
        }
        if(col.gameObject.tag == "DeadPoint")
        {
            ui.SetActive(true);

        }
         if(col.gameObject.tag == "resetSpeed")//to reset the speed
        {   
            CameraMove.cam_speed = 4f;
            jaal_speed = 10f;

        }
    }
    public void RetryJaal()//for retry 
    {   
        ui.SetActive(false);//needed

        gameObject.transform.position = tempPos; //to set player to start position
        jaal_speed = 10f; //to reset speed
        scoreCount = 0;
        // Restores normal time, which BombCollisionEnd sets to 0 when it shows its ui.
        Time.timeScale=1f;
    }
    

    
}
