/*
 * LoadLevel switches to the GamePlay scene, and Start and Easy do nothing.
 */
using UnityEngine;

[System.Serializable]
public class TitleButtons : MonoBehaviour {

	public virtual void  Start () {
		
	}
	
	
	public virtual void  Easy () {
		
	}

	public virtual void  LoadLevel () {
		Application.LoadLevel ("GamePlay");
	}


}
