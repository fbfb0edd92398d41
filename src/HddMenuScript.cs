/*
 * Intro screen for the HDD topic, switching among three text tabs and starting the first step
 * scene behind a loading bar. Each tab handler sets the same three texts and three indicator
 * images so that exactly one text and its matching indicator are shown; Start selects the
 * description tab by default. Btn_GoHdd1 starts a coroutine that shows PanelLoad and feeds arload
 * from an asynchronous load of STEP_HDD_1, while Escape in Update jumps back to HOME.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HddMenuScript : MonoBehaviour
{
    public Button Btn_GoHdd1;  
    public Button btn_d;
    public Button btn_m;
    public Button btn_t;
    public Slider arload;
    public GameObject PanelLoad;
    public Text deskripsi_HDD;
    public Text masalah_HDD;
    public Text tips_HDD;
    public Image ind_d;
    public Image ind_m;
    public Image ind_t;

    // Use this for initialization
    void Start()
    {
        Btn_GoHdd1.onClick.AddListener(Btn_GoHdd1_onClick);
        // The loading panel stays hidden until the load coroutine shows it; nothing here hides it
        // again.
        PanelLoad.SetActive(false);
        btn_d.onClick.AddListener(deskripsi_onClick);
        btn_m.onClick.AddListener(masalah_onClick);
        btn_t.onClick.AddListener(tips_onClick);
        deskripsi_HDD.gameObject.SetActive(true);
        masalah_HDD.gameObject.SetActive(false);
        tips_HDD.gameObject.SetActive(false);
        ind_d.gameObject.SetActive(true);
        ind_m.gameObject.SetActive(false);
        ind_t.gameObject.SetActive(false);
    }

    private void tips_onClick()
    {
        // Every tab handler writes all six objects rather than only the changed ones, so the
        // result doesn't depend on which tab was open before.
        deskripsi_HDD.gameObject.SetActive(false);
        masalah_HDD.gameObject.SetActive(false);
        tips_HDD.gameObject.SetActive(true);
        ind_d.gameObject.SetActive(false);
        ind_m.gameObject.SetActive(false);
        ind_t.gameObject.SetActive(true);
    }

    private void masalah_onClick()
    {
        deskripsi_HDD.gameObject.SetActive(false);
        masalah_HDD.gameObject.SetActive(true);
        tips_HDD.gameObject.SetActive(false);
        ind_d.gameObject.SetActive(false);
        ind_m.gameObject.SetActive(true);
        ind_t.gameObject.SetActive(false);
    }

    private void deskripsi_onClick()
    {
        deskripsi_HDD.gameObject.SetActive(true);
        masalah_HDD.gameObject.SetActive(false);
        tips_HDD.gameObject.SetActive(false);
        ind_d.gameObject.SetActive(true);
        ind_m.gameObject.SetActive(false);
        ind_t.gameObject.SetActive(false);
    }

    void Btn_GoHdd1_onClick()
    {
        StartCoroutine(AsynchronousLoadAR("STEP_HDD_1"));
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("HOME");
        }
    }
    IEnumerator AsynchronousLoadAR(string scene)
    {
        // The panel is activated first and one frame is yielded, so it is drawn before the load
        // begins.
        PanelLoad.SetActive(true);

        yield return null;

        AsyncOperation ao = SceneManager.LoadSceneAsync(scene);
        // With activation held back, Unity stops progress at 0.9 until allowSceneActivation is
        // set, which is why the loop watches for that value.
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            // arload gets the raw progress, so it reads at most 0.9 before the scene switches.
            arload.value = ao.progress;
            // Example: when loading finishes, progress reads 0.9, activation is allowed, and on a
            // later frame isDone turns true as the scene switches, ending the loop.
            if (ao.progress == 0.9f)
            {
                Debug.Log("sentuh layar untuk memulai");
                ao.allowSceneActivation = true;
            }
            Debug.Log(ao.progress);
            yield return null;
        }


    }
}
