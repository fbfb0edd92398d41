/*
 * Third RAM step, wiring three buttons in Start to synchronous scene loads: forward to STEP_RAM_4,
 * back to STEP_RAM_2, and out to the INTRO_RAM screen. Each load replaces the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Ram3MenuScript : MonoBehaviour
{
    public Button Btn_GoRam4;
    public Button Btn_BackRam2;
    public Button Btn_GotoRam;

    // Use this for initialization
    void Start()
    {
        Btn_GoRam4.onClick.AddListener(Btn_GoRam4_onClick);
        Btn_BackRam2.onClick.AddListener(Btn_BackRam2_onClick);     
        Btn_GotoRam.onClick.AddListener(Btn_GotoRam_onClick);
    }

    void Btn_GoRam4_onClick()
    {
        SceneManager.LoadScene("STEP_RAM_4");
    }

    void Btn_BackRam2_onClick()
    {
        SceneManager.LoadScene("STEP_RAM_2");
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
