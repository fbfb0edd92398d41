/*
 * Runs a four-step animated walkthrough with narration, where the Step value (1–4) picks the
 * animation clip and audio source that the play and stop buttons act on. Each step button sets
 * Step, shows only that step's title text and progress panel, stops every clip and sound, and puts
 * the buttons back to the play state. Playing swaps the play button for the stop button, and
 * stopping swaps them back. The help guide is open at start and is toggled through guideStat. The
 * back button and the Escape key both load the INTRO_RAM scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class callingRamAnim : MonoBehaviour {

	public Animation anim;
	/// <summary>
	/// Holds the current step, from 1 to 4. With any other value, putar and henti touch no clip or
	/// sound but still swap the buttons.
	/// </summary>
	public int Step;
	/// <summary>
	/// Set to 1 while the help guide is shown and 0 while it is hidden. Show and hide act only when
	/// the state differs, so repeated clicks on the same button do nothing.
	/// </summary>
	public int guideStat;
	public Button Btn_GotoRam, Btn_PlayStop, Btn_Stop;
	public Button Btn_Step1, Btn_Step2, Btn_Step3, Btn_Step4, Btn_Info, Btn_closeHG;
	public Text JudulStep1, JudulStep2, JudulStep3, JudulStep4;
	public AudioSource Suara1Ram , Suara2Ram , Suara3Ram , Suara4Ram;
	public Image minipanel1, minipanel2, minipanel3, minipanel4;
	public GameObject helpGuide;

	// Use this for initialization
	void Start () 
	{
		Step = 1;
		// Replaces any Inspector-assigned value with the Animation component on this same
		// GameObject.
		anim = GetComponent<Animation>();

		Btn_PlayStop.onClick.AddListener (putar);
		Btn_Stop.onClick.AddListener (henti);

		// Only one of the stop and play buttons is visible at a time, and the screen opens in the
		// play state.
		Btn_Stop.gameObject.SetActive (false);
		Btn_PlayStop.gameObject.SetActive (true);

		Btn_Step1.onClick.AddListener (prepareStep1);
		Btn_Step2.onClick.AddListener (prepareStep2);
		Btn_Step3.onClick.AddListener (prepareStep3);
		Btn_Step4.onClick.AddListener (prepareStep4);

		Btn_GotoRam.onClick.AddListener (Btn_BackRam_onClick);

		Btn_Info.onClick.AddListener (showHelpGuide);
		Btn_closeHG.onClick.AddListener (hideHelpGuide);

		//SWITCH GUI BANNER
		JudulStep1.gameObject.SetActive (true);
		JudulStep2.gameObject.SetActive (false);
		JudulStep3.gameObject.SetActive (false);
		JudulStep4.gameObject.SetActive (false);

		//SWITCH PROGRESS TRACKER
		minipanel1.gameObject.SetActive (true);
		minipanel2.gameObject.SetActive (false);
		minipanel3.gameObject.SetActive (false);
		minipanel4.gameObject.SetActive (false);

		guideStat = 1;
		helpGuide.SetActive (true);
	}

	// HELPGUIDE FUNCTION --------------------------------------------------
	void showHelpGuide()
	{
		if (guideStat == 0) 
		{
			helpGuide.SetActive (true);
			guideStat = 1;
		}
	}

	void hideHelpGuide()
	{
		if (guideStat == 1) 
		{
			helpGuide.SetActive (false);
			guideStat = 0;
		}
	}
	//Kembali Ke INTRO RAM
	void Btn_BackRam_onClick ()
	{
		SceneManager.LoadScene ("INTRO_RAM");
	}
	// ------------------------------------------------------------------------
	void prepareStep1()
	{
		Step = 1;

		JudulStep1.gameObject.SetActive (true);
		JudulStep2.gameObject.SetActive (false);
		JudulStep3.gameObject.SetActive (false);
		JudulStep4.gameObject.SetActive (false);

		minipanel1.gameObject.SetActive (true);
		minipanel2.gameObject.SetActive (false);
		minipanel3.gameObject.SetActive (false);
		minipanel4.gameObject.SetActive (false);
		
		// All four clips are stopped, not just this step's, so a clip started on an earlier step
		// does not keep running after the user switches steps.
		anim.Stop("RamBukaCase");
		anim.Stop("RamLepas");
		anim.Stop("RamPasang");
		anim.Stop("RamTutupCase");

		Btn_Stop.gameObject.SetActive (false);
		Btn_PlayStop.gameObject.SetActive (true);

		// All four narration sources are stopped for the same reason as the clips.
		Suara1Ram.Stop ();
		Suara2Ram.Stop ();
		Suara3Ram.Stop ();
		Suara4Ram.Stop ();

	}

	void prepareStep2()
	{
		Step =  2;

		JudulStep1.gameObject.SetActive (false);
		JudulStep2.gameObject.SetActive (true);
		JudulStep3.gameObject.SetActive (false);
		JudulStep4.gameObject.SetActive (false);

		minipanel1.gameObject.SetActive (false);
		minipanel2.gameObject.SetActive (true);
		minipanel3.gameObject.SetActive (false);
		minipanel4.gameObject.SetActive (false);
		
		anim.Stop("RamBukaCase");
		anim.Stop("RamLepas");
		anim.Stop("RamPasang");
		anim.Stop("RamTutupCase");

		Btn_Stop.gameObject.SetActive (false);
		Btn_PlayStop.gameObject.SetActive (true);

		Suara1Ram.Stop ();
		Suara2Ram.Stop ();
		Suara3Ram.Stop ();
		Suara4Ram.Stop ();

	}

	void prepareStep3()
	{
		Step = 3;

		JudulStep1.gameObject.SetActive (false);
		JudulStep2.gameObject.SetActive (false);
		JudulStep3.gameObject.SetActive (true);
		JudulStep4.gameObject.SetActive (false);

		minipanel1.gameObject.SetActive (false);
		minipanel2.gameObject.SetActive (false);
		minipanel3.gameObject.SetActive (true);
		minipanel4.gameObject.SetActive (false);
		
		anim.Stop("RamBukaCase");
		anim.Stop("RamLepas");
		anim.Stop("RamPasang");
		anim.Stop("RamTutupCase");

		Btn_Stop.gameObject.SetActive (false);
		Btn_PlayStop.gameObject.SetActive (true);

		Suara1Ram.Stop ();
		Suara2Ram.Stop ();
		Suara3Ram.Stop ();
		Suara4Ram.Stop ();
	}

	void prepareStep4()
	{
		Step = 4;

		JudulStep1.gameObject.SetActive (false);
		JudulStep2.gameObject.SetActive (false);
		JudulStep3.gameObject.SetActive (false);
		JudulStep4.gameObject.SetActive (true);

		minipanel1.gameObject.SetActive (false);
		minipanel2.gameObject.SetActive (false);
		minipanel3.gameObject.SetActive (false);
		minipanel4.gameObject.SetActive (true);
		
		anim.Stop("RamBukaCase");
		anim.Stop("RamLepas");
		anim.Stop("RamPasang");
		anim.Stop("RamTutupCase");

		Btn_Stop.gameObject.SetActive (false);
		Btn_PlayStop.gameObject.SetActive (true);

		Suara1Ram.Stop ();
		Suara2Ram.Stop ();
		Suara3Ram.Stop ();
		Suara4Ram.Stop ();

	}

	void putar()
	{
		// Maps the step to a clip and its sound: for example, Step 2 plays RamLepas with
		// Suara2Ram, and Step 4 plays RamTutupCase with Suara4Ram.
		switch (Step) 
		{
		case 1: 
			{
				anim.Play("RamBukaCase");
				Suara1Ram.Play ();
				break;
			}
		case 2: 
			{
				anim.Play("RamLepas");
				Suara2Ram.Play ();
				break;
			}
		case 3: 
			{
				anim.Play("RamPasang");
				Suara3Ram.Play ();
				break;
			}
		case 4: 
			{
				anim.Play("RamTutupCase");
				Suara4Ram.Play ();
				break;
			}
		}
		// The buttons swap even when Step matches no case.
		Btn_Stop.gameObject.SetActive (true);
		Btn_PlayStop.gameObject.SetActive (false);
	}

	void henti()
	{
		// Stops only the current step's clip and sound. Since every step change already stops all
		// of them, whatever is still playing belongs to Step.
		switch (Step) 
		{
		case 1: 
			{
					anim.Stop("RamBukaCase");
					Suara1Ram.Stop ();
				break;
			}
		case 2: 
			{
					anim.Stop("RamLepas");
					Suara2Ram.Stop ();
				break;
			}
		case 3: 
			{
					anim.Stop("RamPasang");
					Suara3Ram.Stop ();
				break;
			}
		case 4: 
			{
					anim.Stop("RamTutupCase");
					Suara4Ram.Stop ();
				break;
			}
		}
		Btn_Stop.gameObject.SetActive (false);
		Btn_PlayStop.gameObject.SetActive (true);

	}

	// Update is called once per frame
	void Update () {
			// Diaktifkan untuk menggunakan tombol ESC / Tombol fisik paling kanan untuk berpendam pada Fungsi Update.
			if (Input.GetKeyDown(KeyCode.Escape))
						SceneManager.LoadScene ("INTRO_RAM");
	}
}
