/*
 * Last RAM step, with no forward button: Btn_End closes the sequence by loading INTRO_RAM, and
 * Btn_BackRam3 returns to STEP_RAM_3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Ram4MenuScript : MonoBehaviour
{
    public Button Btn_End;
    public Button Btn_BackRam3;

    // Use this for initialization
    void Start()
    {
        Btn_End.onClick.AddListener(Btn_End_onClick);
        Btn_BackRam3.onClick.AddListener(Btn_BackRam3_onClick);
    }
    void Btn_BackRam3_onClick()
    {
        SceneManager.LoadScene("STEP_RAM_3");
    }
    void Btn_End_onClick()
    {
        SceneManager.LoadScene("INTRO_RAM");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
