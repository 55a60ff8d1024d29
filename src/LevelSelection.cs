/*
 * Drives the level-selection screen from progress saved in PlayerPrefs. Start unlocks buttons up
 * to the stored Unlocked_levels index and lights each finished level's marks from that level's own
 * key. It then calls setlevelthings, which writes a price from Constants.getPrice onto each of 50
 * buttons. Picking a level saves its id under level_id, which the store screen also reads. It may
 * show an interstitial and then loads the gameplay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelection: MonoBehaviour
{
    [System.Serializable]
    public class levelITems
    {
        public string name;
        public GameObject[] XP;
        public Text leveltask;
        public GameObject dot;
    }
    public Button[] levels;

   
    void Start ()
    {
        int levelAt = PlayerPrefs.GetInt(Constants.Unlocked_levels, 0);
        // The bound is inclusive: with levelAt 2, buttons 0, 1 and 2 become interactable, so
        // levels needs at least levelAt + 1 entries.
        for (int i = 0; i <= levelAt; i++)
        {
            levels[i].interactable = true;
           
            if (i > 0)
            {
                // The key is Unlocked_levels with i appended. Its value, 1 to 3, lights that many
                // of children 2 to 4 on the previous button, so button i - 1's marks come from key
                // i.
                int xp = PlayerPrefs.GetInt(Constants.Unlocked_levels + i);
                Debug.Log("xp " + i + xp);
                levels[i-1].transform.GetChild(0).gameObject.SetActive(true);
                
                if (xp==1)
                {
                    levels[i-1].transform.GetChild(2).gameObject.SetActive(true);
                }
                if(xp==2)
                {

                    levels[i - 1].transform.GetChild(2).gameObject.SetActive(true);
                    levels[i - 1].transform.GetChild(3).gameObject.SetActive(true);
                }
                if(xp==3)
                {
                    levels[i - 1].transform.GetChild(2).gameObject.SetActive(true);
                    levels[i - 1].transform.GetChild(3).gameObject.SetActive(true);
                    levels[i - 1].transform.GetChild(4).gameObject.SetActive(true);

                }
               
            }

        }
        setlevelthings();
    }
	

	void Update ()
    {
		
	}

    public void levelSelectBUttons(int num)
    {
       
        PlayerPrefs.SetInt(Constants.level_id, num);
        // Level 1 never tries an ad. Online, the Unity interstitial is tried before the Admob one.
        // The scene loads right after either way.
        if (num > 1)
        {
            if (Application.internetReachability!=NetworkReachability.NotReachable)
            {
                if (MyAds.instance.IsUnityInterstitalAvailable())
                {
                    MyAds.instance.UnityInterstitial();
                }
                else if (MyAds.instance.IsAdmobInterstitalAvailable())
                {
                    MyAds.instance.AdmobInterstitial();
                }
            }
        }
        
        SceneManager.LoadScene("GamePlay");

    }

    public void setlevelthings()
    {

        // The count is fixed, so levels must hold at least 50 buttons, each with the nested child
        // text path below.
        for (int i = 0; i < 50; i++)
        {
            levels[i].transform.GetChild(6).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = Constants.getPrice(i).ToString();
        }

    }

    public void backButton()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
