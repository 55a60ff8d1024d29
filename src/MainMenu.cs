/*
 * Runs the main menu. It shows the saved coin total and mirrors and toggles the on/off state of a
 * background-music object found by its BGSOUND tag. It also opens store pages and loads the
 * level-selection or store scene one second after the button press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    private BGSoundScript  BG;
    public GameObject loading;
    public GameObject[] image;
    public Text coinstext;
    // Use this for initialization
    void Start()
    {
        GameObject bgmusic = GameObject.FindGameObjectWithTag("BGSOUND");
        // Start caches this component, so sound relies on Start having run and on the tagged
        // object existing.
        BG = bgmusic.GetComponent<BGSoundScript>();
        coinstext.text = PlayerPrefs.GetInt(Constants.MYXP).ToString();
        // image[0] is the icon for sound on and image[1] the icon for sound off; sound keeps the
        // same pairing.
        if (BG.snd)
        {
            image[1].SetActive(false);
            image[0].SetActive(true);
        }
        else
        {
            image[0].SetActive(false);
            image[1].SetActive(true);
        }


    }

    // Update is called once per frame
    void Update()
    {

    }
    public void onStart()
    {

        StartCoroutine(level());
    }
    public void RateUs()
    {

        Application.OpenURL("market://details?id=" + "com.example.fast.food.truck.chef.delivery.restaurant.game");
    }

    public void MoreApps()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=EvviLix");
    }
    public void sound()
    {
        GameObject bgmusic = GameObject.FindGameObjectWithTag("BGSOUND");
        if (BG.snd)
        {
            // Disabling the AudioSource silences the music, and BG.snd holds the flag that Start
            // reads to pick the icon.
            bgmusic.gameObject.GetComponent<AudioSource>().enabled = false;
            image[0].SetActive(false);
            image[1].SetActive(true);
            BG.snd = false;
        }
        else
        {
            bgmusic.gameObject.GetComponent<AudioSource>().enabled = true;
            image[1].SetActive(false);
            image[0].SetActive(true);
            BG.snd = true;


        }
    }

    public void Store()
    {

        // The coroutine is started by name, so the string must match the store method exactly.
        StartCoroutine("store");
    }

    IEnumerator level()
    {

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("LevelSelection");
    }
    IEnumerator store()
    {

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Store");
    }
}
