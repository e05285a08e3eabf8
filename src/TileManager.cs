using UnityEngine;


public class TileManager : MonoBehaviour
{
    public GameObject[] tilePrefebs;
    public GameObject[] tileBombLT; //bomb left
    public GameObject[] tileBombRT; //bombRight
    private int i;

    public GameObject player;
    private Transform playerTransform;
    private float spawnZ ;
    private float tileLenght = -1.5f;
    /// <summary>
    /// Float count compared against an int loop counter. 500 tiles at -1.5 fill z from 0 to -748.5.
    /// </summary>
    private float amnTilesOnScreen = 500f;
      //for bombs
     private int spawnZB =2;
    private int tileLenghtB = -3;
    private int amnTilesOnScreenB = 50;
     //for second bombs
     private int spawnZB2 =2;
    private int tileLenghtB2 = -3;
    private int amnTilesOnScreenB2 = 50;

    private DestroyChildren destroyChildren;
    
      private Timer_UI timer_ui; 

    // Start is called before the first frame update
    void Start()
    {
        playerTransform = player.GetComponent<Transform>();

        destroyChildren = GetComponent<DestroyChildren>();
        timer_ui = GetComponent<Timer_UI>();
        
        // Start spawns only the plain tiles. Bomb rows appear only when their public spawn methods
        // are called.
        SpawnTilesOnce();
      
    }

    // Update is called once per frame
    void Update()
    {
        
       
        
    }
    
    private void SpawnTile(int prefabIndex = -1)
    {
        // prefabIndex is ignored; the first prefab is always used.
        GameObject go = Instantiate(tilePrefebs[0]);
        go.transform.SetParent(transform);
        go.transform.position= Vector3.forward*spawnZ; //so that it spawns in the respected pos
        // Each tile moves the cursor 1.5 further along negative z. After 500 tiles, spawnZ is
        // -750.
        spawnZ= spawnZ+tileLenght;
        
    }
    //for spawning bombs
    private void SpawnTileBomb(int prefabIndex = -1)
    {   
        i=Random.Range(-5,-15); //for random spawn
        GameObject go = Instantiate(tileBombLT[0]);
        go.transform.SetParent(transform);
        go.transform.position= Vector3.forward*spawnZB; //so that it spawns in the respected pos
        // Advances by -3 plus the random offset i, so gaps between bombs vary.
        spawnZB= spawnZB+tileLenghtB+i;

         i=Random.Range(-5,-15); //for clean spawn
        GameObject goB2 = Instantiate(tileBombLT[1]);
        goB2.transform.SetParent(transform);
        goB2.transform.position= Vector3.forward*spawnZB2; //so that it spawns in the respected pos
        // This row uses spawnZB2, the same cursor as SpawnTileBomb2. Calling both interleaves
        // their bombs along one line.
        spawnZB2= spawnZB2+tileLenghtB2+i;
   
    }
     private void SpawnTileBomb2(int prefabIndex = -1)
    {   
         i=Random.Range(-5,-15); //for clean spawn
        GameObject goB2 = Instantiate(tileBombRT[0]);
        goB2.transform.SetParent(transform);
        goB2.transform.position= Vector3.forward*spawnZB2; //so that it spawns in the respected pos
        spawnZB2= spawnZB2+tileLenghtB2+i;
   
    }
    public void SpawnTilesOnce()  //spawning!!
    {
        for(int i = 0;i<amnTilesOnScreen;i++)
        {
            

                    SpawnTile(-1);
          
         }

       
    }
    //for spawning bomb
    public void SpawnTileBombsOnce()  //spawning!!
    {
        for(int i = 0;i<amnTilesOnScreenB;i++)
        {
                    SpawnTileBomb(-1);
        }
    }
    //for spawning bomb2
    public void SpawnTileBomb2sOnce()  //spawning!!
    {
        for(int i = 0;i<amnTilesOnScreenB2;i++)
        {
                    SpawnTileBomb2(-1);
        }
    }
    

   public void ResetSpawnZValue()
    {
        // Old tiles are removed at the end of the frame, so they briefly coexist with the new
        // ones. The bomb cursors are not reset here.
        destroyChildren.DestroyClones();
        tileLenght = -1.5f;
        amnTilesOnScreen = 500f;
        spawnZ = 0;
        SpawnTilesOnce();
        Debug.Log("spawnZ:"+spawnZ);

    }
}
