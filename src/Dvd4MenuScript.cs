/*
 * Last DVD step, with no forward button: Btn_End closes the sequence by loading INTRO_DVD, and
 * Btn_BackDvd3 returns to STEP_DVD_3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dvd4MenuScript : MonoBehaviour
{
    public Button Btn_End;
    public Button Btn_BackDvd3;

    // Use this for initialization
    void Start()
    {
        Btn_End.onClick.AddListener(Btn_End_onClick);
        Btn_BackDvd3.onClick.AddListener(Btn_BackDvd3_onClick);
    }

    void Btn_BackDvd3_onClick()
    {
        SceneManager.LoadScene("STEP_DVD_3");
    }

    /// <summary>
    /// Ending the sequence goes to the intro screen, not HOME.
    /// </summary>
    void Btn_End_onClick()
    {
        SceneManager.LoadScene("INTRO_DVD");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
