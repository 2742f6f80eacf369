/*
 * Cycles a shine on a progress bar: after timeWait seconds it tilts the bar to -20 degrees and
 * fills Value to 1, then turns the bar to 160 degrees and drains it to 0.
 */
using UnityEngine;

[System.Serializable]
public class shinyshiny : MonoBehaviour {
    public float timeWait;
    public float time;
    public float speed;
    public UIProgressBar progress;
    public bool isShiny;
    public bool isFirstShinyStep;
    public float timer;
    public virtual void  Start (){
		isShiny = false;
		isFirstShinyStep = true;
		// Each leg covers 1 unit, so fill plus drain take time seconds; time 1 gives speed 2 and
		// 0.5 s per leg.
		speed = 2 / time;
	}

	public virtual void  Update (){
		if(!isShiny){
			if(timer < timeWait){
				timer+= Time.deltaTime;
			}else{
				// From here timer stops being the wait clock and becomes the fill level, so it
				// restarts at 0.
				timer = 0;
				isShiny = true;
				progress.gameObject.transform.rotation = Quaternion.Euler(0, 0, -20);
			}
		}else{
			if(isFirstShinyStep){
				if(timer<1){
					timer += speed*Time.deltaTime;
					progress.Value = timer;
				}else{
					// The last step can pass 1, so timer is clamped before the drain starts.
					timer = 1;
					isFirstShinyStep = false;
					progress.gameObject.transform.rotation = Quaternion.Euler(0, 0, 160);
				}
			}else{
				if(timer>0){
					timer -= speed*Time.deltaTime;
					progress.Value = timer;
				}else{
					timer = 0;
					isFirstShinyStep = true;
					isShiny = false;
				}
			}
		}
	}
	
}
