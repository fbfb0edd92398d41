using UnityEngine;

public class PopPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
    public void HideInfo()
    {
        gameObject.SetActive(false);
    }

    public void ShowInfo()
    {
        gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update () {
		
	}
}
