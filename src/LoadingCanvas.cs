/*
 * Loads the playarea scene in the background and holds back its activation until a timer has
 * filled the scrollbar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingCanvas : MonoBehaviour {
	
	public Scrollbar LevelSCR;
	AsyncOperation ASY;
	
	void Start(){
	
		
	Debug.LogError("当前界面  LoadingCanvas");
	ASY=	Application.LoadLevelAsync("playarea");
	ASY.allowSceneActivation=false;
	
	StartCoroutine("StartCounter");
	
	}
	
	float COUNTER;
	float counter2;
	float counter3;
	
	IEnumerator StartCounter(){
		
		while(true)
		{
    // With 0.01 s waits, COUNTER reaches 100 after at least one second, and the bar size reaches
    // 1.
    yield return new WaitForSeconds(0.01f);
    COUNTER++;
    counter3+=3f;
    
    LevelSCR.GetComponent<Scrollbar>().size =COUNTER/100;
    
		if( COUNTER>=100  ){
		
		StopCoroutine("StartCounter");
		
		ASY.allowSceneActivation=true;
		
		}
		}
		
	}
	
	void Update () {
	}
	
	

}
