/*
 * Third HDD step with only two buttons: forward to STEP_HDD_4 and back to STEP_HDD_2; no button
 * here leads out to INTRO_HDD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hdd3MenuScript : MonoBehaviour
{
    public Button Btn_GoHdd4;
    public Button Btn_BackHdd2;

    // Use this for initialization
    void Start()
    {
        Btn_GoHdd4.onClick.AddListener(Btn_GoHdd4_onClick);
        Btn_BackHdd2.onClick.AddListener(Btn_BackHdd2_onClick);
    }

    void Btn_GoHdd4_onClick()
    {
        SceneManager.LoadScene("STEP_HDD_4");
    }

    void Btn_BackHdd2_onClick()
    {
        SceneManager.LoadScene("STEP_HDD_2");
    }


    // Update is called once per frame
    void Update()
    {

    }
}
