/*
 * Third step of the DVD sequence, wiring three buttons in Start to synchronous scene loads:
 * forward to STEP_DVD_4, back to STEP_DVD_2, and out to the INTRO_DVD screen. Each load replaces
 * the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dvd3MenuScript : MonoBehaviour
{
    public Button Btn_GoDvd4;
    public Button Btn_BackDvd2;
    public Button Btn_GotoDvd;

    // Use this for initialization
    void Start()
    {
        Btn_GoDvd4.onClick.AddListener(Btn_GoDvd4_onClick);
        Btn_BackDvd2.onClick.AddListener(Btn_BackDvd2_onClick);
        Btn_GotoDvd.onClick.AddListener(Btn_GotoDvd_onClick);
    }

    void Btn_GoDvd4_onClick()
    {
        SceneManager.LoadScene("STEP_DVD_4");
    }

    void Btn_BackDvd2_onClick()
    {
        SceneManager.LoadScene("STEP_DVD_2");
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
