/*
 * Shows goals needed against goals scored, sets WinNext when they match, and takes one life each
 * time CR_Drag raises LifeNum, setting LifeDead at zero.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public int	ScoreGoal;
	public int	life;
	public static int		lifeN;
	void Start () {
		lifeN =life;
	}
	
	void Update () {
		print (lifeN);
		this.guiText.text="Goal "+ScoreGoal+"/"+ManFire.Score;
		if(ScoreGoal ==ManFire.Score){
			ManFire.WinNext=true;
			print ("Good!!!!!!");
		}
		if(CR_Drag.LifeNum == true){
			lifeN--;
			CR_Drag.LifeNum=false;
		}
		if(lifeN ==0){
			ManFire.LifeDead=true;
		}
	}
}
