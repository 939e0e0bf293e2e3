/*
 * Creates one copy of the environment prefab when the scene starts.
 */
using UnityEngine;

public class EnvironmentSpawner : MonoBehaviour
{
    public GameObject environment;
    
    void Awake ()
    {



    }


    void Start ()
    {
        Instantiate(environment);

    }
    
    void Update ()
    {
    }

}
