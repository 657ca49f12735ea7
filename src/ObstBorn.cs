/*
 * Start gives each of the three obstacles a random material, drawn without repeats from
 * RandObstColor. Obstacles whose colour matches SourceObstColor[1] have their first two children
 * turned off, and the rest have them turned on.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObstBorn : MonoBehaviour {
	public Transform[] ObstcaleOBJ;
	public List<Material> SourceObstColor = new List<Material>() ;
	public List<Material> RandObstColor = new List<Material>() ;
	
	// Use this for initialization
	void Start () {
		for(int i = 0 ; i < 3 ; i++){
			int rand_index = Random.Range(0,RandObstColor.Count) ;
			ObstcaleOBJ[i].renderer.material = RandObstColor[rand_index];
	
			if(ObstcaleOBJ[i].renderer.material.color == SourceObstColor[1].color){
				ObstcaleOBJ[i].GetChild(0).active = false ;
				ObstcaleOBJ[i].GetChild(1).active = false ;
			}else{
				ObstcaleOBJ[i].GetChild(0).active = true ;
				ObstcaleOBJ[i].GetChild(1).active = true ;				
			}		
			// Removing the picked entry keeps the three colours different. The list needs at least
			// three entries.
			RandObstColor.RemoveAt(rand_index);
		}
		// After this, RandObstColor refers to the same list object as SourceObstColor.
		if(RandObstColor.Count == 0){
			RandObstColor = SourceObstColor;
		}
	}

}
