using UnityEngine;

public class gotoLinkMrkr : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	public void goToMrkr()
	{
		Application.OpenURL("http://www.arlearning.example/img/marker_image.jpg");
	}
	public void goToWeb()
	{
		Application.OpenURL("https://arlearning.example");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
