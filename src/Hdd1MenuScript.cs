/*
 * Step one of the HDD sequence, wiring three buttons in Start to synchronous scene loads: forward
 * to STEP_HDD_2 and back to INTRO_HDD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hdd1MenuScript : MonoBehaviour
{
    public Button Btn_GoHdd2;
    public Button Btn_BackHdd;
    public Button Btn_GotoHdd;

    // Use this for initialization
    void Start()
    {
        Btn_GoHdd2.onClick.AddListener(Btn_GoHdd2_onClick);
        Btn_BackHdd.onClick.AddListener(Btn_BackHdd_onClick);
        // Btn_GotoHdd reuses the back handler rather than one of its own, so it also lands on
        // INTRO_HDD.
        Btn_GotoHdd.onClick.AddListener(Btn_BackHdd_onClick);
    }

    void Btn_GoHdd2_onClick()
    {
        SceneManager.LoadScene("STEP_HDD_2");
    }

    void Btn_BackHdd_onClick()
    {
        SceneManager.LoadScene("INTRO_HDD");
    }

    // Update is called once per frame
    void Update()
    {

    }

}
