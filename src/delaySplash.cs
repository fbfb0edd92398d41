using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class delaySplash : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
		StartCoroutine (AsynchronousLoad ("HOME"));

	}

	// Update is called once per frame
	void Update () 
	{
		
	}


	IEnumerator WaitForSceneLoad()
	{
		// Tulis Script disamping kode delay yang diinginkan, setelah itu.
		yield return new WaitForSeconds (1);

		SceneManager.LoadScene ("HOME");
	}

	IEnumerator AsynchronousLoad(string scene)
	{
		//delaY nya
		yield return new WaitForSeconds (3);

		AsyncOperation ao = SceneManager.LoadSceneAsync (scene);
		ao.allowSceneActivation = false;

		while (!ao.isDone)
		{
			if (ao.progress == 0.9f) 
			{
				Debug.Log ("touch screen");
				// jika inggin ganti scene bukan dengan tombol

				ao.allowSceneActivation = true;
			}


			Debug.Log (ao.progress);
			yield return null;
		}

	}
}
