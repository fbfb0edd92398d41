/*
 * Second RAM step, wiring three buttons in Start to synchronous scene loads: forward to
 * STEP_RAM_3, back to STEP_RAM_1, and out to the INTRO_RAM screen. Each load replaces the current
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Ram2MenuScript : MonoBehaviour
{
    public Button Btn_GoRam3;
    public Button Btn_BackRam1;
    public Button Btn_GotoRam;

    // Use this for initialization
    void Start()
    {
        Btn_GoRam3.onClick.AddListener(Btn_GoRam3_onClick);
        Btn_BackRam1.onClick.AddListener(Btn_BackRam1_onClick);
        Btn_GotoRam.onClick.AddListener(Btn_GotoRam_onClick);
    }

    void Btn_GoRam3_onClick()
    {
        SceneManager.LoadScene("STEP_RAM_3");
    }

    void Btn_BackRam1_onClick()
    {
        SceneManager.LoadScene("STEP_RAM_1");
    }

    void Btn_GotoRam_onClick()
    {
        SceneManager.LoadScene("INTRO_RAM");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
