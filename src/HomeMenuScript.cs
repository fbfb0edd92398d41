/*
 * Home screen: the RAM, HDD and OD buttons load their intro scenes, and the About, Help, Marker
 * and Exit buttons open overlay panels. Exit goes through a confirmation, where Btn_Ya quits and
 * Btn_Tdk hides the panel again. Start wires every listener and hides all four panels, so the
 * screen opens with none shown. Update loads HOME on Escape and forces the exit panel open while
 * the Home key is held.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HomeMenuScript : MonoBehaviour {

    public Button Btn_RAM;
    public Button Btn_HDD;
    public Button Btn_OD;
    public Button Btn_Help;
    public Button Btn_About;
    public Button Btn_Exit;
    public Button Btn_Marker;

    public Button CloseTentang;
    public Button ClosePanduan;
    public Button CloseMarker;

    public Button Btn_Ya;
    public Button Btn_Tdk;

    public GameObject PanelTentang;
    public GameObject PanelPanduan;
    public GameObject PanelMarker;
    public GameObject PanelKeluar;

    // Use this for initialization
    public void Start () {
        Btn_RAM.onClick.AddListener(Btn_RAM_onClick);
        Btn_HDD.onClick.AddListener(Btn_HDD_onClick);
        Btn_OD.onClick.AddListener(Btn_OD_onClick);
        Btn_Exit.onClick.AddListener(ShowPanelKeluar);
        Btn_About.onClick.AddListener(ShowPanelTentang);
        Btn_Marker.onClick.AddListener(ShowPanelMarker);
        Btn_Help.onClick.AddListener(ShowPanelPanduan);
        CloseTentang.onClick.AddListener(HidePanelTentang);
        ClosePanduan.onClick.AddListener(HidePanelPanduan);
        CloseMarker.onClick.AddListener(HidePanelMarker);

        // Only the Yes button of the confirmation panel quits; Btn_Exit itself just shows the
        // panel.
        Btn_Ya.onClick.AddListener(Btn_Exit_onClick);
        Btn_Tdk.onClick.AddListener(HidePanelKeluar);

        PanelTentang.SetActive(false);
        PanelPanduan.SetActive(false);
        PanelMarker.SetActive(false);
        PanelKeluar.SetActive(false);

    }

	
    public void Btn_RAM_onClick()
    {
        SceneManager.LoadScene("INTRO_RAM");
    }

    public void Btn_HDD_onClick()
    {
        SceneManager.LoadScene("INTRO_HDD");
    }

    public void Btn_OD_onClick()
    {
        SceneManager.LoadScene("INTRO_OD");
    }

    public void Btn_About_onClick()
    {
        Debug.Log("About was pressed");
    }

    public void Btn_Help_onClick()
    {
        Debug.Log("Help was pressed");
    }

    public void Btn_Exit_onClick()
    {
        Debug.Log("Exit was pressed");
        // Application.Quit has no effect in the editor, so there the log line is the only sign
        // this ran.
        Application.Quit();
    }

    /// <summary>
    /// Each Show/Hide pair toggles one panel; showing one doesn't hide the others, so panels opened
    /// by buttons can overlap.
    /// </summary>
    public void HidePanelTentang()
    {
        PanelTentang.SetActive(false);
    }

    public void ShowPanelTentang()
    {
        PanelTentang.SetActive(true);
    }

    public void HidePanelPanduan()
    {
        PanelPanduan.SetActive(false);
    }

    public void ShowPanelPanduan()
    {
        PanelPanduan.SetActive(true);
    }

    public void HidePanelMarker()
    {
        PanelMarker.SetActive(false);
    }

    public void ShowPanelMarker()
    {
        PanelMarker.SetActive(true);
    }

    public void HidePanelKeluar()
    {
        PanelKeluar.SetActive(false);
    }

    public void ShowPanelKeluar()
    {
        PanelKeluar.SetActive(true);
    }

    // Update is called once per frame
    public void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // When this script already runs in HOME, this reload hides all panels again through
            // Start.
            SceneManager.LoadScene("HOME");
        }

        // GetKey is true on every frame the key is held, so for as long as Home is down the exit
        // panel is re-shown and the other three are kept hidden.
        if (Input.GetKey(KeyCode.Home))
        {
            PanelTentang.SetActive(false);
            PanelPanduan.SetActive(false);
            PanelMarker.SetActive(false);
            PanelKeluar.SetActive(true);
        }
    }

}
