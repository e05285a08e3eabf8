using UnityEngine;

public class PlayBanner : MonoBehaviour
{ 
  //Shows the banner on load of the scene
  //when attached to any empty object
  // Start is called before the first frame update
    void Start()
    {
        LaunchBanner();
    }
    public int ok;
    public void LaunchBanner()
    {
      // Any nonzero value set in the inspector suppresses the banner.
      if(ok==0)
      {
        AdManager.Instance.ShowBanner();
        print("Banner working");
      }
     
    }
}
