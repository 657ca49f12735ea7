/*
 * Turns a horizontal swipe into a lane step. The button press records the start x and the release
 * records the end x. On that frame the protagonist moves one step between x = -2, 0 and 2, while
 * this object steps between -1, 0 and 1 to match. Positions are compared with exact equality, so a
 * protagonist at any other x never moves.
 */
using UnityEngine;

public class CharCtroler : MonoBehaviour {
	public Transform Protagonist;
	Vector3 screenPoint;
	Vector3 scanPos;
	bool isMouseDown = false;
	bool isDragged = false;
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			isMouseDown = true;
			screenPoint.x = Input.mousePosition.x;
			Debug.Log("Start Move");
		}
		
		//Get Scan
		if(Input.GetMouseButtonUp(0)){
			isMouseDown = false;
			isDragged = true;
			scanPos.x = Input.mousePosition.x;
			Debug.Log("Dragged");
		}
		
		//-----Check Loc-----------
		if(isDragged){
			//move right
			if(scanPos.x > screenPoint.x){			
				Debug.Log("move right");			
				// The 0 test must come before the 2 test. In the other order, a protagonist at 2
				// would go to 0 and then on to -2 in the same frame.
				if(Protagonist.transform.position.x == 0){
					Protagonist.transform.position = new Vector3(- 2,Protagonist.transform.position.y,Protagonist.transform.position.z);
					transform.position = new Vector3(-1,transform.position.y,transform.position.z);
				}
				if(Protagonist.transform.position.x == 2){
					Protagonist.transform.position = new Vector3(0,Protagonist.transform.position.y,Protagonist.transform.position.z);
					transform.position = new Vector3(0,transform.position.y,transform.position.z);
				}
			}else{
				Debug.Log("move left");
				//move left
				if(Protagonist.transform.position.x == 0){
					Protagonist.transform.position = new Vector3(2,Protagonist.transform.position.y,Protagonist.transform.position.z);
					transform.position = new Vector3(1,transform.position.y,transform.position.z);
				}
				if(Protagonist.transform.position.x == -2){
					Protagonist.transform.position = new Vector3(0,Protagonist.transform.position.y,Protagonist.transform.position.z);
					transform.position = new Vector3(0,transform.position.y,transform.position.z);
				}
			}
			// Clearing the flag means each release gives only one step.
			isDragged = false;
		}
	}

}
