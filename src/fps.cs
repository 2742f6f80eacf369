/*
 * Samples real time each frame and adds the instant rate 1/deltaTime. Every updateInterval
 * seconds, the mean of those rates becomes currentFps and also feeds the running averageFps.
 */
using UnityEngine;

[System.Serializable]
public class fps : MonoBehaviour {
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;
    public float currentFps;
    private double lastSample;
    private int numberOfFpsReadings;
    private float sumOfFpsReadings;
    public float averageFps;
    public SpriteText fpsText;
    public fps() {
        updateInterval = 0.5f;
    }
    public virtual System.Collections.IEnumerator Start (){
		timeleft = updateInterval;  
		// Update stays off for the first second so startup frames are skipped, and lastSample is
		// then reset so the first delta excludes the wait.
		enabled = false;
		yield return new WaitForSeconds(1);
		lastSample = Time.realtimeSinceStartup;
		enabled = true;
	}
	
	public virtual void  Update (){
		++frames;
		float newSample = Time.realtimeSinceStartup;
		double deltaTime = newSample - lastSample;
		lastSample = newSample;
		timeleft = (float)(timeleft - deltaTime);
		accum = (float)(accum + 1.0F / deltaTime);
		if (timeleft <= 0.0) {
			// For example, deltas of 0.02, 0.02 and 0.04 add 50+50+25, giving 125/3 ≈ 41.7.
			currentFps = accum / frames;
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
			numberOfFpsReadings++;
			sumOfFpsReadings += currentFps;
			averageFps = sumOfFpsReadings / numberOfFpsReadings;
		}
        Debug.Log("fps");
        fpsText.Text = currentFps.ToString("f0");
	}
}
