/*
 * Keeps a single background-music object alive across scene loads and, every frame, disables its
 * AudioSource while any object tagged gameplaysound exists, re-enabling it only when none exists
 * and snd is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BGSoundScript : MonoBehaviour {
        private static BGSoundScript instance = null;
        Scene Current;
        string currentname;
private AudioSource Clip;
private GameObject GP;
public bool snd =true;

        public static BGSoundScript Instance
        {
            get { return instance;}
        }

private void Start()
{
Current = SceneManager.GetActiveScene();
currentname = Current.name;
}
        void Awake()
        {
            // A later copy destroys itself and returns before DontDestroyOnLoad, so only the first
            // instance persists.
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
                return;
            }
            else
            {
                instance = this;
            }
            DontDestroyOnLoad(this.gameObject);
            
        }

        private void Update()
	{
Clip =GetComponent<AudioSource>();
GP = GameObject.FindGameObjectWithTag("gameplaysound");
if(GP != null)
{
	Clip.enabled = false;
}

// With snd false, the AudioSource keeps whatever state it last had.
if (GP == null && snd == true)
{
	Clip.enabled = true;
}
	}
}
