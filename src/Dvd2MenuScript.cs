/*
 * Middle step of the DVD sequence, wiring three buttons in Start to synchronous scene loads:
 * forward to STEP_DVD_3, back to STEP_DVD_1, and out to the INTRO_DVD screen. Each load replaces
 * the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dvd2MenuScript : MonoBehaviour
{
    public Button Btn_GoDvd3;
    public Button Btn_BackDvd1;
    public Button Btn_GotoDvd;

    // Use this for initialization
    void Start()
    {
        Btn_GoDvd3.onClick.AddListener(Btn_GoDvd3_onClick);
        Btn_BackDvd1.onClick.AddListener(Btn_BackDvd1_onClick);
        Btn_GotoDvd.onClick.AddListener(Btn_GotoDvd_onClick);
    }

    void Btn_GoDvd3_onClick()
    {
        SceneManager.LoadScene("STEP_DVD_3");
    }

    void Btn_BackDvd1_onClick()
    {
        SceneManager.LoadScene("STEP_DVD_1");
    }

    void Btn_GotoDvd_onClick()
    {
        SceneManager.LoadScene("INTRO_DVD");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
