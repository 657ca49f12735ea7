using UnityEngine;

public class ButtonDynamic : MonoBehaviour {
	public float velocity = 100f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Grows x and y by 1/velocity per second, which is 0.01 at 100. Past 0.35 it snaps to 0.34
		// by 0.1.
		if(transform.localScale.x <= 0.35f){
			transform.localScale = new Vector3(transform.localScale.x +Time.deltaTime/velocity
			,transform.localScale.y +Time.deltaTime/velocity,transform.localScale.z );
		}else{
			transform.localScale = new Vector3(0.34f, 0.1f,transform.localScale.z );
		}
	}
}
