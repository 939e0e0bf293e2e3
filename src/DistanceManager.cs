/*
 * Counts distance and points for the RCC car and shows them on UI labels. Start loads the saved
 * totals from PlayerPrefs and sets the level values to zero. FixedUpdate looks for the car
 * controller and starts counting once gas is pressed. After that, on frames whose count is a
 * multiple of 10, it picks the road texture by speed and adds speed to both distances. givePoints
 * calls givePoint to add 50 points.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceManager : MonoBehaviour
{
public Text thisLevelDistanceLabel;
            public Text totalDistanceLabel;
            public float totalDistance;
            public float thisLevelDistance;
            public RCC_UIDashboardDisplay mRCC_UIDashboardDisplay;
            public bool nowCount;
            public RCC_CarControllerV3 mController;
            public Text TotalPointsText;
            public int totalPoint;
            public Text levelPointText;
            public int levelPoints;

            public Material roadMaterial;
            public Texture normalTexture;
            public Texture speedUpTexture;
            public float textureChange;


    void Start ()
    {
        thisLevelDistance = 0;
            totalDistance = PlayerPrefs.GetFloat("totalDistance", 0);
            totalDistanceLabel.text = System.Math.Round(totalDistance, 2).ToString();

            totalPoint = PlayerPrefs.GetInt("totalPoints", 0);
            levelPoints = 0;

            TotalPointsText.text = PlayerPrefs.GetInt("totalPoints").ToString();
            levelPointText.text = levelPoints.ToString();
    }

private void FixedUpdate()
    {
        if (mController)
            {
                if (mController.gasInput > 0)
                {
                    // Counting stays on once gas has been pressed, because no code here sets
                    // nowCount back to false.
                    nowCount = true;
                }
            }
            else
            {
                // Until a car controller is found, the search runs again each physics step and no
                // gas check happens.
                mController = FindObjectOfType<RCC_CarControllerV3>();
            }
            if (Time.frameCount % 10 == 0 && nowCount)
            {
                
                if(mRCC_UIDashboardDisplay.inputs.KMH > textureChange)
                {
                    roadMaterial.mainTexture = speedUpTexture;
                }
                else
                {
                    roadMaterial.mainTexture = normalTexture;
                }

                // Each counted step adds the speed divided by 10000, so 120 KMH adds 0.012.
                thisLevelDistance += mRCC_UIDashboardDisplay.inputs.KMH / 10000;
                thisLevelDistanceLabel.text = System.Math.Round(thisLevelDistance, 2).ToString();
                // The saved total is read, raised and written back each step, so the totalDistance
                // field keeps the value it had at Start.
                PlayerPrefs.SetFloat("totalDistance", PlayerPrefs.GetFloat("totalDistance") + (mRCC_UIDashboardDisplay.inputs.KMH / 10000));
                totalDistanceLabel.text = System.Math.Round(PlayerPrefs.GetFloat("totalDistance"), 2).ToString();
            }
    }

public void givePoint()
    {
        // Each award adds 50 to both counters, but only the total is saved.
        totalPoint += 50;
            levelPoints += 50;
            PlayerPrefs.SetInt("totalPoints", totalPoint);
            TotalPointsText.text = totalPoint.ToString();
            levelPointText.text = levelPoints.ToString();
    }
}
