using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;//required for loading next scene

public class CompanySplash : MonoBehaviour {
	
	public GameObject GameSplash;
	
	[Tooltip ("Set wait time for Game Splash to load Next Scene")]
	public float LoadingTime = 2.0f;
	
	[Tooltip ("Enter the name of the next scene to load after Game Splash Load Time")]
	public string NextScene = "Main";



	// Use this for initialization
	void  Start (){
		
		//load the game splash
		
		StartCoroutine (loadGameSplash ());
	}
	
	/// <summary>
	/// The next scene opens after the fixed 3 seconds plus LoadingTime, so 5 seconds by default.
	/// </summary>
	IEnumerator loadGameSplash(){
		yield return new WaitForSeconds (3.0f);
		GameSplash.SetActive (true);
		
		//load next scene
		StartCoroutine (loadNextScene ());
	}
	
	IEnumerator loadNextScene(){
		
		yield return new WaitForSeconds (LoadingTime);
		
		print ("Loading game");
		// NextScene must be a scene in the build settings.
		SceneManager.LoadScene (NextScene);
	}
}
