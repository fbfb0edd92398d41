/*
 * Runs the four-step hard-disk guide scene. Start wires every button to a handler and opens on
 * step 1 with the help overlay showing. The step buttons set Step and reset the view. The play and
 * stop handlers both read Step to pick the same clip and narration pair, so Step must change only
 * through the step handlers, which stop everything first. The back button and Escape both return
 * to INTRO_HDD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class callingHddAnim : MonoBehaviour {
	/// <summary>
	/// Replaced in Start by this GameObject's own Animation component; clips are then looked up on
	/// it by name.
	/// </summary>
	public Animation anim;
	/// <summary>
	/// Ranges from 1 to 4; with any other value putar and henti start or stop nothing, but they
	/// still swap the buttons.
	/// </summary>
	public int Step;
	/// <summary>
	/// 1 while the help overlay is shown and 0 while it is hidden; the show and hide handlers test
	/// it, so a repeated click does nothing.
	/// </summary>
	public int guideStat;
	public Button Btn_GotoHdd;
	public Button Btn_PlayStop;
	public Button Btn_Stop;
	public Button Btn_Step1;
	public Button Btn_Step2;
	public Button Btn_Step3;
	public Button Btn_Step4;
	public Button Btn_closeHG;
	public Button Btn_Info;
	/// <summary>
	/// Only one title and one minipanel are active at a time, the pair that matches Step.
	/// </summary>
	public Text JudulStep1;
	public Text JudulStep2;
	public Text JudulStep3;
	public Text JudulStep4;
	public AudioSource Suara1Hdd;
	public AudioSource Suara2Hdd;
	public AudioSource Suara3Hdd;
	public AudioSource Suara4Hdd;
	public Image minipanel1;
	public Image minipanel2;
	public Image minipanel3;
	public Image minipanel4;
	public GameObject helpGuide;
	// Use this for initialization
	void Start () {
		// The set-up below must agree with this starting step: the first title and panel are
		// visible and the play button is showing.
		Step=1;
		anim = GetComponent<Animation>();
		Btn_PlayStop.onClick.AddListener(putar);
		Btn_Stop.onClick.AddListener(henti);
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Btn_Step1.onClick.AddListener(prepareStep1);		
		Btn_Step2.onClick.AddListener(prepareStep2);
		Btn_Step3.onClick.AddListener(prepareStep3);
		Btn_Step4.onClick.AddListener(prepareStep4);
		Btn_GotoHdd.onClick.AddListener(Btn_BackHdd_onClick);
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
		// Must start at 1 because the overlay opens active; at 0, hideHelpGuide would ignore the
		// first close click.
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

	void Btn_BackHdd_onClick()
	{
		SceneManager.LoadScene("INTRO_HDD");
	}

	/// <summary>
	/// Selects step 1 and halts every clip and narration so nothing from another step keeps
	/// running, then shows play again. The other three prepare handlers differ only in the number,
	/// title and panel they set.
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
		anim.Stop("HddBukaCase");
		anim.Stop("HddLepas");
		anim.Stop("HddPasang");
		anim.Stop("HddTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Hdd.Stop();
		Suara2Hdd.Stop();
		Suara3Hdd.Stop();
		Suara4Hdd.Stop();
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
		anim.Stop("HddBukaCase");
		anim.Stop("HddLepas");
		anim.Stop("HddPasang");
		anim.Stop("HddTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Hdd.Stop();
		Suara2Hdd.Stop();
		Suara3Hdd.Stop();
		Suara4Hdd.Stop();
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
		anim.Stop("HddBukaCase");
		anim.Stop("HddLepas");
		anim.Stop("HddPasang");
		anim.Stop("HddTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Hdd.Stop();
		Suara2Hdd.Stop();
		Suara3Hdd.Stop();
		Suara4Hdd.Stop();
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
		anim.Stop("HddBukaCase");
		anim.Stop("HddLepas");
		anim.Stop("HddPasang");
		anim.Stop("HddTutupCase");
		Btn_Stop.gameObject.SetActive(false);
		Btn_PlayStop.gameObject.SetActive(true);
		Suara1Hdd.Stop();
		Suara2Hdd.Stop();
		Suara3Hdd.Stop();
		Suara4Hdd.Stop();
	}
	/// <summary>
	/// Starts the current step's clip and narration, then hides play so it cannot be pressed twice.
	/// For example, Step 2 plays HddLepas with Suara2Hdd.
	/// </summary>
	void putar()
	{
		switch (Step)
		{
			case 1:
				anim.Play("HddBukaCase");
				Suara1Hdd.Play();
				break;
			case 2:
				anim.Play("HddLepas");
				Suara2Hdd.Play();
				break;
			case 3:
				anim.Play("HddPasang");
				Suara3Hdd.Play();
				break;
			case 4:
				anim.Play("HddTutupCase");
				Suara4Hdd.Play();
				break;  
		}
		// No code watches for the clip ending, so the stop button stays visible after playback
		// until it is pressed or a step is chosen.
		Btn_Stop.gameObject.SetActive(true);
		Btn_PlayStop.gameObject.SetActive(false);   
	}
	/// <summary>
	/// Stops only the current step's pair and shows play again; because Stop rewinds, a later putar
	/// starts that step from the beginning.
	/// </summary>
	void henti()
	{
		switch (Step)
			{
				case 1:
					anim.Stop("HddBukaCase");
					Suara1Hdd.Stop();
					break;
				case 2:
					anim.Stop("HddLepas");
					Suara2Hdd.Stop();
					break;
				case 3:
					anim.Stop("HddPasang");
					Suara3Hdd.Stop();
					break;
				case 4:
					anim.Stop("HddTutupCase");
					Suara4Hdd.Stop();
					break;  
			}
			Btn_Stop.gameObject.SetActive(false);
			Btn_PlayStop.gameObject.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
		// Escape also reports the Android back key.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("INTRO_HDD");
		}
	}
}
