/*
 * Second HDD step with only two buttons: forward to STEP_HDD_3 and back to STEP_HDD_1; no button
 * here leads out to INTRO_HDD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hdd2MenuScript : MonoBehaviour
{
    public Button Btn_GoHdd3;
    public Button Btn_BackHdd1;

    // Use this for initialization
    void Start ()
    {
        Btn_GoHdd3.onClick.AddListener(Btn_GoHdd3_onClick);
        Btn_BackHdd1.onClick.AddListener(Btn_BackHdd1_onClick);
	}
	
    void Btn_GoHdd3_onClick()
    {
        SceneManager.LoadScene("STEP_HDD_3");
    }

    void Btn_BackHdd1_onClick()
    {
        SceneManager.LoadScene("STEP_HDD_1");
    }


    // Update is called once per frame
    void Update () {
		
	}
}
