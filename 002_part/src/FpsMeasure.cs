/*
 * Turns off V-Sync, targets 60 frames per second, and each second shows how many frames ran in the
 * last second.
 */
using UnityEngine;
using UnityEngine.UI;

public class FpsMeasure : MonoBehaviour {
    int frameCount = 0;  
    float nextTime = 0;  
    
    public Text FPS;

    void Awake(){
        QualitySettings.vSyncCount = 0;     // V-Sync 무효   
        Application.targetFrameRate = 60;   // 프레임 레이트 지정 
    }
    
    void Start() {
        nextTime = Time.time + 1;   
    }
    
    void Update () {
        frameCount++;
        if (Time.time >= nextTime) {
            FPS.text = "FPS : " + frameCount;
            frameCount = 0;
            // Advancing nextTime by one, instead of resetting it from Time.time, keeps the windows
            // on whole-second marks.
            nextTime++;   
        }       
    }
}
