// Stand-in for the game's door to the ad network, which is not rebuilt: showing the banner writes one line.
using UnityEngine;

public class AdManager
{
    public static AdManager Instance = new AdManager();

    public void ShowBanner() { Debug.Log("AdManager: banner shown"); }
}
