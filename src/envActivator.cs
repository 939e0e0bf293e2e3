/*
 * Switches the assigned environment object on when the scene starts.
 */
using UnityEngine;

public class envActivator : MonoBehaviour
{
    public GameObject env;
    
    void Start ()
    {
         env.SetActive(true);

    }

    void Update ()
    {

    }

}
