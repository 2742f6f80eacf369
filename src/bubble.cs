/*
 * Pulses the object's scale between 1.1 and 1 with a ping-pong tween when the object wakes, and
 * again each time Bubble is called.
 */
using UnityEngine;

[System.Serializable]
public class bubble : MonoBehaviour {
    public virtual void  Awake (){
		if (gameObject != null) AnimateScale.Do (gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3 (1.1f, 1.1f, 1.1f), new Vector3 (1, 1, 1),
    	                       EZAnimation.sinusInOut, -0.5f, 0.5f, null, null).pingPong = true;
	}

	/// <summary>
	/// Starts the same tween as Awake, on demand.
	/// </summary>
	public virtual void  Bubble (){
		if (gameObject != null) AnimateScale.Do (gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3 (1.1f, 1.1f, 1.1f), new Vector3 (1, 1, 1),
		    EZAnimation.sinusInOut, -0.5f, 0.5f, null, null).pingPong = true;
	}
	
}
