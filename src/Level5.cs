using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Starts the ring level with the ring counter cleared; CollisionHandler reveals the next button
/// through instance once 3 rings are passed.
/// </summary>
public class Level5 : MonoBehaviour
{

    public static Level5 instance;


    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        GeneralClass.Level = "Level5";
        GeneralClass.ringcount = 0;
    }

    public void ShowNextBtn()
    {
        GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("nextbtn").AddComponent<niddle>();


    }
    void NextBtn()
    {
        AdsManager.Instance.Update_Firebase_Analytics("2_LevelSelection");
        SceneManager.LoadScene("SelectionScene");
    }
}
