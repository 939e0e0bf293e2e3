/*
 * Awards points when the player enters this trigger: it spawns the points object under a tagged
 * anchor and has the DistanceManager add 50.
 */
using UnityEngine;

public class givePoints : MonoBehaviour
{

    public GameObject points;
    public Transform positionn;
    public DistanceManager mDisPointManager;

    void Start ()
    {
        // The scene needs an object tagged pointPosition and a DistanceManager, because both are
        // looked up once at Start.
        positionn = GameObject.FindGameObjectWithTag("pointPosition").transform;
            mDisPointManager = FindObjectOfType<DistanceManager>();
    }

    void Update ()
    {

    }
        private void OnTriggerEnter(Collider col)
        {
            if (col.gameObject.tag == "Player")
            {
                Debug.Log("ho gya");
                Instantiate(points, positionn);
                mDisPointManager.givePoint();
            }
        }
}
