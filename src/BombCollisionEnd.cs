/*
 * Shows the ui object and freezes game time when a "BombCol" object enters.
 */
using UnityEngine;

public class BombCollisionEnd : MonoBehaviour
{   
    public GameObject ui;
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "BombCol")
        {   ui.SetActive(true);
            Time.timeScale=0f;
        }
    }
}
