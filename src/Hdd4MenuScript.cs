/*
 * Last HDD step, with no forward button: Btn_End closes the sequence by loading INTRO_HDD, and
 * Btn_BackHdd3 returns to STEP_HDD_3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hdd4MenuScript : MonoBehaviour
{
    public Button Btn_End;
    public Button Btn_BackHdd3;

    // Use this for initialization
    void Start ()
    {
        Btn_End.onClick.AddListener(Btn_End_onClick);
        Btn_BackHdd3.onClick.AddListener(Btn_BackHdd3_onClick);
	}

    void Btn_BackHdd3_onClick()
    {
        SceneManager.LoadScene("STEP_HDD_3");
    }

    void Btn_End_onClick()
    {
        SceneManager.LoadScene("INTRO_HDD");
    }

    // Update is called once per frame
    void Update () {
		
	}
}
