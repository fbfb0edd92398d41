using UnityEngine;

public class PopPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
    public void HideInfo()
    {
    }

    public void ShowInfo()
    {
    }

    // Update is called once per frame
    void Update () {
		
	}
}
