/*
 * Replaces the current scene with the one named in sceneName whenever LoadThisScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GotoScene : MonoBehaviour
{
    public string sceneName;
    public void LoadThisScene()
    {
        SceneManager.LoadScene(sceneName);
    } 
}
