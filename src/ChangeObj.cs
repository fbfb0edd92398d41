/*
 * Shows the child model "StepBukaCaseB" when Btn_Ganti is clicked; Start overwrites any model_1
 * set in the Inspector with that direct child, and throws if it is absent.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class ChangeObj : MonoBehaviour {
    public GameObject model_1;
    public Button Btn_Ganti;

    void Start() {
        model_1 = transform.FindChild("StepBukaCaseB").gameObject;
        Btn_Ganti.onClick.AddListener(Ganti_onClick);
    }

    private void Ganti_onClick() {
        Debug.Log("Change it!");
        model_1.SetActive(true);
    }

    // Update is called once per frame
    void Update() {

    }
}
