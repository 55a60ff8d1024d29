using UnityEngine;

/// <summary>
/// Empty component; attaching it to an object adds no behaviour.
/// </summary>
public class hotdogConditions : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
