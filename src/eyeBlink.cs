/*
 * Blinks the object with a chain of 0.05-second X rotations to 90 degrees and back. Each tween's
 * end callback starts the next one, so the loop gives a double blink after every 2-second pause.
 */
using UnityEngine;

[System.Serializable]
public class eyeBlink : MonoBehaviour {
    public bool isAnim;
    public virtual void Awake (){
		isAnim = true;
        Invoke ("Blink", 0);
	}
	
	public virtual void  Blink (){
		// The 2 is the delay argument, and it is the only pause in the loop.
		if(isAnim)
		AnimateRotation.Do(gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3(0, 0, 0), new Vector3(90, 0, 0), EZAnimation.linear, 0.05f, 2, null, anim => Open1());
	}
	
	public virtual void  Open1 (){
		if(isAnim)
		AnimateRotation.Do(gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3(90, 0, 0), new Vector3(0, 0, 0), EZAnimation.linear, 0.05f, 0, null, anim => Close2());
	}
	
	public virtual void  Close2 (){
		if(isAnim)
		AnimateRotation.Do(gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3(0, 0, 0), new Vector3(90, 0, 0), EZAnimation.linear, 0.05f, 0, null, anim => Open2());
	}
	
	public virtual void  Open2 (){
		if(isAnim)
        AnimateRotation.Do(gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3(90, 0, 0), new Vector3(0, 0, 0), EZAnimation.linear, 0.05f, 0, null, anim => Blink());
	}
	
	/// <summary>
	/// Clearing isAnim keeps a pending end callback from starting a new tween on a destroyed
	/// object.
	/// </summary>
	public virtual void  OnDestroy (){
		isAnim = false;
	}
	
}
