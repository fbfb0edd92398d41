using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GotoHomeScript : MonoBehaviour
{
    public Button Btn_Home;

    // Use this for initialization
    public void Start()
    {
        Btn_Home.onClick.AddListener(Btn_Home_onClick);

    }


    public void Btn_Home_onClick()
    {
        SceneManager.LoadScene("HOME");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
