/*
 * Gets the Neocortex instance on start, then loads the Main_Menu scene after four seconds. Because
 * isLoaded is set true, the loop loads the scene and exits on its first pass.
 */
using UnityEngine;
using System.Collections;
using NeocortexData;

public class Splash : MonoBehaviour {

	Neocortex ncObj;
	
	// Use this for initialization
	void Start () {
	
		ncObj = Neocortex.getInstance ();	
		
		StartCoroutine (LoadMainMenu ());
	}
	
	// Update is called once per frame
	void Update () {
	}



	
	IEnumerator LoadMainMenu() 
	{
		
		yield return new WaitForSeconds (4f);
		
		while (true) 
		{
			
			bool isLoaded = true;

			print ("Waiting..");

			if (isLoaded) 
			{
				print ("Waiting..");
				
				print ("Loading NextScene..");
				
				Application.LoadLevel("Main_Menu");
				
				break;
			}
			
			yield return new WaitForSeconds (.5f);
		}
	}
}
