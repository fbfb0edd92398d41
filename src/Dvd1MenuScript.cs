/*
 * Step one of the DVD sequence, wiring three buttons in Start to synchronous scene loads: forward
 * to STEP_DVD_2 and back to INTRO_DVD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dvd1MenuScript : MonoBehaviour
{
    public Button Btn_GoDvd2;
    public Button Btn_BackDvd;
    public Button Btn_GotoDvd;

    // Use this for initialization
    void Start()
    {
        Btn_GoDvd2.onClick.AddListener(Btn_GoDvd2_onClick);
        Btn_BackDvd.onClick.AddListener(Btn_BackDvd_onClick);
        // Btn_GotoDvd reuses the back handler rather than one of its own, so it also lands on
        // INTRO_DVD.
        Btn_GotoDvd.onClick.AddListener(Btn_BackDvd_onClick);
    }

    void Btn_GoDvd2_onClick()
    {
        SceneManager.LoadScene("STEP_DVD_2");
    }

    void Btn_BackDvd_onClick()
    {
        SceneManager.LoadScene("INTRO_DVD");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
