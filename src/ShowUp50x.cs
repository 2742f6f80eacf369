/*
 * Grows, raises and fades showText in parallel, then destroys this object together with its
 * material.
 */
using UnityEngine;

[System.Serializable]
public class ShowUp50x : MonoBehaviour {
    public GameObject showText;
    public Renderer showTextRenerer;
    public virtual void  Start (){
		AnimateScale.Do(showText, EZAnimation.ANIM_MODE.FromTo, new Vector3(1,1,1), new Vector3(1.2f,1.2f,1.2f), EZAnimation.sinusOut, 0.8f, 0, null, null);
		// At 1.0 second this outlasts the 0.8-second scale and fade, so its end callback runs
		// DissMiss only after both have finished.
		AnimatePosition.Do(showText,EZAnimation.ANIM_MODE.FromTo, new Vector3(0f,0f,0f), new Vector3(0f,0.5f,0f), EZAnimation.sinusOut, 1.0f, 0, null, anim => DissMiss());
		FadeMaterial.Do(showTextRenerer.material, EZAnimation.ANIM_MODE.FromTo, new Color(.5f,.5f,.5f,1.0f), new Color(0.5f,.5f,.5f,0f), EZAnimation.linear, 0.8f, 0, null, null);
	}
	
	public virtual void DissMiss (){
		// Reading .material made a per-renderer copy, so the copy is freed separately.
		Destroy(showTextRenerer.material);
		Destroy(gameObject);
	}
	
}
