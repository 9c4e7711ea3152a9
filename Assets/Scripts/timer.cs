/*
 * Draws a time label at the bottom centre of the screen. On the scene named "level3" it counts
 * down instead, and sets eruption once the countdown reaches zero. Start picks a font size from
 * the screen resolution. OnGUI measures time from when a trigger entry sets timerStart. Until
 * then, startTime follows Time.time, so elapsed time stays at zero. Update watches for 0:00:00
 * after OnGUI has seen 0:07:55.
 */
using System;
using UnityEngine;



[Serializable]
public class timer : MonoBehaviour
{
    public string textTime;
    
    private float startTime;
    
    public bool timerStart;
    
    public GUIStyle timerStyle;
    
    public float guiTime;
    
    public int guiTimeGP;
    
    public bool timerstop;
    
    public bool eruption;
    
    public bool eruptionStop;
    
    public bool timerIsOngoing;
    
    public string LevelName2;
    
    public int hours;
    
    public int minutes;
    
    public int seconds;
    
    public int fraction;
    
    public timer()
    {
        this.timerstop = true;
    }
    
    public virtual void  Start()
    {
        LevelName2 = Application.loadedLevelName;
        eruptionStop = true;
        // Only the listed resolution bands change fontSize. Any other size keeps the style's own
        // value.
        if ((Screen.width == 480) && (Screen.height == 320))
        {
            timerStyle.fontSize = 27;
        }
        else
        {
            if ((Screen.width < 1024) && (Screen.width > 480) && (Screen.height <= 600) && (Screen.height > 320))
            {
                timerStyle.fontSize = 45;
            }
            else
            {
                if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600)
                {
                    timerStyle.fontSize = 60;
                }
                else
                {
                    if ((Screen.width > 1280) && (Screen.height > 720))
                    {
                        timerStyle.fontSize = 95;
                    }
                    else
                    {
                        if ((Screen.width == 1024) && (Screen.height <= 768) && (Screen.height >= 500))
                        {
                            timerStyle.fontSize = 40;
                        }
                        else
                        {
                            if ((Screen.width == 320) && (Screen.height == 240))
                            {
                                timerStyle.fontSize = 17;
                            }
                        }
                    }
                }
            }
        }
    }
    
    public virtual void  OnGUI()
    {
        if (!timerStart)
        {
            startTime = Time.time;
        }
        guiTime = Time.time - startTime;
        guiTimeGP = (int)Mathf.Floor(guiTime * 1000);
        // textTime is formatted before the fields below are updated, so the label shows the values
        // from the previous OnGUI call.
        textTime = String.Format("{0:0}:{1:00}:{2:00}", hours, minutes, seconds);
        GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10.4f, Screen.height / 1.1f - Screen.height / 24, Screen.width / 5.2f, Screen.height / 12), textTime, timerStyle);
        if (LevelName2 != "level3")
        {
            hours = (int)(guiTime / 3600);
            minutes = (int)(guiTime / 60) % 60;
            seconds = (int)(guiTime % 60);
            fraction = (int)((guiTime * 100) % 100);
        }
        else
        {
            // When level3 is not started, the fields keep their last values, so the display
            // freezes.
            if (timerStart)
            {
                hours = (int)(guiTime / 3600);
                // With guiTime 130, minutes is (int)(10 - 2.17) = 7 and seconds is (int)(60 - 10)
                // = 50, so the label reads "0:07:50".
                minutes = (int)(10 - guiTime / 60);
                seconds = (int)(60 - guiTime % 60);
                fraction = (int)((guiTime * 100) % 100);
            }
        }
        // On level3 this text appears when guiTime is between 124 and 125 seconds, which arms the
        // zero check in Update.
        if (textTime == "0:07:55")
        {
            timerIsOngoing = true;
        }
    }
    
    public virtual void  Update()
    {
        // Clearing eruptionStop makes this fire once. Clearing timerStart makes OnGUI pin
        // startTime again.
        if (timerIsOngoing && eruptionStop && LevelName2 == "level3" && textTime == "0:00:00")
        {
            eruption = true;
            eruptionStop = false;
            timerStart = false;
        }
    }
    
    public virtual void  OnTriggerEnter(Collider collision)
    {
        // Any collider starts timing. Later entries don't reset startTime, because startTime only
        // follows Time.time while timerStart is false.
        timerStart = true;
    }
}
