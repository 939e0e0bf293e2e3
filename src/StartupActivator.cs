using UnityEngine;

public class StartupActivator : MonoBehaviour
{
	public GameObject TargetObject;

    // Start is called before the first frame update
    void Start()
    {
	    // Runs once before the first frame; throws if TargetObject is unassigned.
	    TargetObject.SetActive(true);
    }
    void Update ()
    {

    }
}
