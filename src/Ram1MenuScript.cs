using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Ram1MenuScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Example());
    }

    IEnumerator Example()
    {
        print(Time.time);
        yield return new WaitForSeconds(10);
        print(Time.time);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
