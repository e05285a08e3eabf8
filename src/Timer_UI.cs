using UnityEngine;
using UnityEngine.UI;


public class Timer_UI : MonoBehaviour
{   
    private Text text;  //not GUI Text
   	public float timeLeft = 5.0f;
    
   
    // Start is called before the first frame update
    void Awake()
    {
        // Requires a Text component on this object.
        text= GetComponent<Text>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled time, so the countdown freezes when timeScale is 0. It keeps going below zero.
        timeLeft -= Time.deltaTime;
        text.text= "time Left:"+timeLeft;  
        if(timeLeft<0)
        {
            // Overwritten every frame after zero, so "Game Over" stays shown.
            text.text = "Game Over";
            
             
        }
    }
}
