/*
 * Loads the scene named by the first non-empty PlayerPrefs value among STEP_HDD_1, STEP_RAM_1 and
 * STEP_OD_1, in that order. Loading starts when the openAR button is clicked, with progress shown
 * on the slider. The new scene opens only when the user touches the screen or presses space.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class delayarsplash : MonoBehaviour 
{
	public Slider arload;
	public Button openAR;
	string previouscontent;


	// Use this for initialization
	void Start () 
	{
		previouscontent = string.Empty;

		// Cari di string kosong
		if(PlayerPrefs.GetString("STEP_HDD_1") != string.Empty)
		{
			previouscontent =  PlayerPrefs.GetString("STEP_HDD_1");
		}
		else if(PlayerPrefs.GetString("STEP_RAM_1") != string.Empty)
		{
			previouscontent = PlayerPrefs.GetString("STEP_RAM_1");
		}
		else if(PlayerPrefs.GetString("STEP_OD_1") != string.Empty)
		{
			previouscontent = PlayerPrefs.GetString("STEP_OD_1");
		}
		// If all three keys are empty, previouscontent stays empty and that empty name is what the
		// button passes on.
		Debug.Log(previouscontent);
		openAR.onClick.AddListener(openAR_onClick);
	}

	void openAR_onClick()
	{
		StartCoroutine(AsynchronousLoadAR(previouscontent));
	}

	// Update is called once per frame
	void Update () 
	{
		
	}


	IEnumerator AsynchronousLoadAR(string scene)
	{
		//delaY nya
		yield return null;

		AsyncOperation ao = SceneManager.LoadSceneAsync (scene);
		// With activation held back, progress stops at 0.9 and isDone stays false, so the loop
		// keeps waiting for input.
		ao.allowSceneActivation = false;

		while (!ao.isDone)
		{

			arload.value = ao.progress;
			if (ao.progress == 0.9f) 
			{
				Debug.Log ("sentuh layar untuk memulai");
				// Because && binds tighter than ||, either a new first touch or a space press
				// releases the scene.
				if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began ||(Input.GetKeyDown("space")))
				{
				ao.allowSceneActivation = true;
				}
			}


			Debug.Log (ao.progress);
			yield return null;
		}
	}

		
}
