/*
 * Runs the four-step optical-drive guide scene and mirrors the hard-disk scene with Od clips and
 * sounds. Start hooks up the buttons, selects step 1 and opens the help overlay. Each step button
 * stores its number in Step after stopping all clips and narration. putar and henti then switch on
 * that same Step to start or stop one matching clip and sound, which keeps play and stop paired.
 * The back button and Escape both load INTRO_OD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class callingOdAnim : MonoBehaviour
{
    /// <summary>
    /// Set in Start from the Animation component on this GameObject, which holds the Od clips
    /// played and stopped by name.
    /// </summary>
    public Animation anim;
    /// <summary>
    /// Selected step, from 1 to 4; only the prepare handlers change it, and outside that range the
    /// switches in putar and henti match no case.
    /// </summary>
    public int Step;
    /// <summary>
    /// Records whether the help overlay is visible (1) or hidden (0), so that show and hide act
    /// only when the state actually changes.
    /// </summary>
    public int guideStat;
    public Button Btn_GotoOd;
    public Button Btn_PlayStop;
    public Button Btn_Stop;
    public Button Btn_Step1;
    public Button Btn_Step2;
    public Button Btn_Step3;
    public Button Btn_Step4;
    public Button Btn_closeHG;
    public Button Btn_Info;
    /// <summary>
    /// At any moment the only visible title and minipanel are the ones for the current Step.
    /// </summary>
    public Text JudulStep1;
    public Text JudulStep2;
    public Text JudulStep3;
    public Text JudulStep4;
    public AudioSource Suara1Od;
    public AudioSource Suara2Od;
    public AudioSource Suara3Od;
    public AudioSource Suara4Od;
    public Image minipanel1;
    public Image minipanel2;
    public Image minipanel3;
    public Image minipanel4;
    public GameObject helpGuide;
    // Use this for initialization
    void Start()
    {
        // Step 1 matches the initial UI below: the first title and panel are active, and play is
        // shown while stop is hidden.
        Step = 1;
        anim = GetComponent<Animation>();
        Btn_PlayStop.onClick.AddListener(putar);
        Btn_Stop.onClick.AddListener(henti);
        Btn_Stop.gameObject.SetActive(false);
        Btn_PlayStop.gameObject.SetActive(true);
        Btn_Step1.onClick.AddListener(prepareStep1);
        Btn_Step2.onClick.AddListener(prepareStep2);
        Btn_Step3.onClick.AddListener(prepareStep3);
        Btn_Step4.onClick.AddListener(prepareStep4);
        Btn_GotoOd.onClick.AddListener(Btn_BackOd_onClick);
        Btn_Info.onClick.AddListener(showHelpGuide);
        Btn_closeHG.onClick.AddListener(hideHelpGuide);
        JudulStep1.gameObject.SetActive(true);
        JudulStep2.gameObject.SetActive(false);
        JudulStep3.gameObject.SetActive(false);
        JudulStep4.gameObject.SetActive(false);
        minipanel1.gameObject.SetActive(true);
        minipanel2.gameObject.SetActive(false);
        minipanel3.gameObject.SetActive(false);
        minipanel4.gameObject.SetActive(false);
		// Starts at 1 to match the overlay being active on load; otherwise the close button would
		// do nothing on its first press.
		guideStat = 1;
		helpGuide.SetActive(true);
    }

	void showHelpGuide(){
		if (guideStat==0){
			helpGuide.SetActive(true);
			guideStat = 1;
		}
	}
	
	void hideHelpGuide(){
		if (guideStat==1){
			helpGuide.SetActive(false);
			guideStat = 0;
		}
	}

	void Btn_BackOd_onClick()
	{
		SceneManager.LoadScene("INTRO_OD");
	}

	/// <summary>
	/// Resets to step 1. It shows only the first title and panel, stops all four clips and sounds
	/// in case another step is mid-playback, and restores the play button. The handlers for steps 2
	/// to 4 follow the same pattern.
	/// </summary>
	void prepareStep1 ()
	{
		Step = 1;
		JudulStep1.gameObject.SetActive(true);
		JudulStep2.gameObject.SetActive(false);
		JudulStep3.gameObject.SetActive(false);
		JudulStep4.gameObject.SetActive(false);
		minipanel1.gameObject.SetActive(true);
		minipanel2.gameObject.SetActive(false);
		minipanel3.gameObject.SetActive(false);
		minipanel4.gameObject.SetActive(false); 
		anim.Stop("OdBukaCase");
		anim.Stop("OdLepas");
		anim.Stop("OdPasang");
		anim.Stop("OdTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Od.Stop();
		Suara2Od.Stop();
		Suara3Od.Stop();
		Suara4Od.Stop();
	}
	
	void prepareStep2 ()
	{
		Step = 2;
		JudulStep1.gameObject.SetActive(false);
		JudulStep2.gameObject.SetActive(true);
		JudulStep3.gameObject.SetActive(false);
		JudulStep4.gameObject.SetActive(false);
		minipanel1.gameObject.SetActive(false);
		minipanel2.gameObject.SetActive(true);
		minipanel3.gameObject.SetActive(false);
		minipanel4.gameObject.SetActive(false);
		anim.Stop("OdBukaCase");
		anim.Stop("OdLepas");
		anim.Stop("OdPasang");
		anim.Stop("OdTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Od.Stop();
		Suara2Od.Stop();
		Suara3Od.Stop();
		Suara4Od.Stop();
	}
	
	void prepareStep3 ()
	{
		Step = 3;
		JudulStep1.gameObject.SetActive(false);
		JudulStep2.gameObject.SetActive(false);
		JudulStep3.gameObject.SetActive(true);
		JudulStep4.gameObject.SetActive(false);
		minipanel1.gameObject.SetActive(false);
		minipanel2.gameObject.SetActive(false);
		minipanel3.gameObject.SetActive(true);
		minipanel4.gameObject.SetActive(false);		
		anim.Stop("OdBukaCase");
		anim.Stop("OdLepas");
		anim.Stop("OdPasang");
		anim.Stop("OdTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Od.Stop();
		Suara2Od.Stop();
		Suara3Od.Stop();
		Suara4Od.Stop();
	}
	
	void prepareStep4 ()
	{
		Step = 4;
		JudulStep1.gameObject.SetActive(false);
		JudulStep2.gameObject.SetActive(false);
		JudulStep3.gameObject.SetActive(false);
		JudulStep4.gameObject.SetActive(true);
		minipanel1.gameObject.SetActive(false);
		minipanel2.gameObject.SetActive(false);
		minipanel3.gameObject.SetActive(false);
		minipanel4.gameObject.SetActive(true);
		anim.Stop("OdBukaCase");
		anim.Stop("OdLepas");
		anim.Stop("OdPasang");
		anim.Stop("OdTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Od.Stop();
		Suara2Od.Stop();
		Suara3Od.Stop();
		Suara4Od.Stop();
	}
	/// <summary>
	/// Plays the clip and sound for Step, then swaps play for stop. For example, with Step 4 it
	/// plays OdTutupCase and Suara4Od.
	/// </summary>
	void putar()
	{
		switch (Step)
		{
			case 1:
				anim.Play("OdBukaCase");
				Suara1Od.Play();
				break;
			case 2:
				anim.Play("OdLepas");
				Suara2Od.Play();
				break;
			case 3:
				anim.Play("OdPasang");
				Suara3Od.Play();
				break;
			case 4:
				anim.Play("OdTutupCase");
				Suara4Od.Play();
				break;  
		}
		// The stop button stays visible after the clip ends, because nothing here reacts to
		// playback finishing.
		Btn_Stop.gameObject.SetActive(true);
		Btn_PlayStop.gameObject.SetActive(false);   
	}
	/// <summary>
	/// Halts only the current step's clip and sound and brings back play; a later press replays
	/// that step from its start.
	/// </summary>
	void henti()
	{
		switch (Step)
			{
				case 1:
					anim.Stop("OdBukaCase");
					Suara1Od.Stop();
					break;
				case 2:
					anim.Stop("OdLepas");
					Suara2Od.Stop();
					break;
				case 3:
					anim.Stop("OdPasang");
					Suara3Od.Stop();
					break;
				case 4:
					anim.Stop("OdTutupCase");
					Suara4Od.Stop();
					break;  
			}
			Btn_Stop.gameObject.SetActive(false);
			Btn_PlayStop.gameObject.SetActive(true);
	}
	// Update is called once per frame
	void Update()
	{
		// Escape is also what Unity reports for the Android back key.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("INTRO_OD");
		}
	}
}
