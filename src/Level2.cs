/*
 * Shows the dolphin wearing the items picked earlier. Start reads the cap, mustache and trail
 * strings that Level1's Select methods stored in GeneralClass and makes the matching sprites
 * opaque. It then records Level2 as the current level, zeroes the balloon count, starts the
 * dolphin and wave frame loops and lowers global gravity. ShowNextBtn is public and reachable
 * through the static instance, and NextBtn returns to SelectionScene.
 */
using UnityEngine;
#pragma warning disable 0414
using UnityEngine.SceneManagement;


public class Level2 : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start only when empty. Unity's == reports a destroyed component as null, so
    /// entering the scene again replaces the reference left from the previous visit.
    /// </summary>
    public static Level2 instance;


    public GameObject[] ballons;

    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        #region passing values from level1
        // Each group is an else-if chain, so at most one cap shows and the lowest set number wins.
        // If dolcap1 and dolcap3 both hold their values, only dolcap1 is made opaque; with none
        // set, all four keep their scene colours.
        if (GeneralClass.dolcap1 == "cap1")
        {
            GameObject.Find("dolcap1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else if (GeneralClass.dolcap2 == "cap2")
        {
            GameObject.Find("dolcap2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else if (GeneralClass.dolcap3 == "cap3")
        {
            GameObject.Find("dolcap3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
		else if (GeneralClass.dolcap4 == "cap4")
        {
            GameObject.Find("dolcap4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }

				
        if (GeneralClass.dolmustache1 == "mustach1")
        {
            GameObject.Find("dolmustache1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else if (GeneralClass.dolmustache2 == "mustach2")
        {
            GameObject.Find("dolmustache2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else if (GeneralClass.dolmustache3 == "mustach3")
        {
            GameObject.Find("dolmustache3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
		else if (GeneralClass.dolmustache4 == "mustach4")
        {
            GameObject.Find("dolmustache4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }

				// Trails use the same first-match rule as caps and mustaches.
				if (GeneralClass.doltrail1 == "trail1")
		        {
		            GameObject.Find("doltrail1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		        }
		        else if (GeneralClass.doltrail2 == "trail2")
		        {
		            GameObject.Find("doltrail2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		        }
		        else if (GeneralClass.doltrail3 == "trail3")
		        {
		            GameObject.Find("doltrail3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		        }
				else if (GeneralClass.doltrail4 == "trail4")
		        {
		            GameObject.Find("doltrail4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		        }
        #endregion
        // The level name and balloon count are reset on every entry, so a count from an earlier
        // visit does not carry into this one.
        GeneralClass.Level = "Level2";
        GeneralClass.balloncount = 0;
        Dolphine1();
        Wave1();

        // Physics.gravity is global, so -7, weaker than Unity's default -9.81, stays in effect in
        // later scenes until something sets it again.
        Physics.gravity = new Vector3(0f, -7f, 0f);
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Uses the same 1.5 s wave alternation as Level1, restarted for this scene.
    /// </summary>
    void Wave1()
    {
        GameObject.Find("wave1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        GameObject.Find("wave2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        Invoke("Wave2", 1.5f);
    }

    void Wave2()
    {
        GameObject.Find("wave1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("wave2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        Invoke("Wave1", 1.5f);
    }


    void Dolphine1()
    {
        GameObject.Find("dolphine1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        GameObject.Find("dolphine2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        Invoke("Dolphine2", 1.0f);
    }

    void Dolphine2()
    {

        GameObject.Find("dolphine1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("dolphine2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        Invoke("Dolphine1", 1.0f);
    }

    /// <summary>
    /// Makes the sprite opaque, enables the button and adds one more niddle component each time it
    /// is called.
    /// </summary>
    public void ShowNextBtn()
    {
        GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("nextbtn").AddComponent<niddle>();


    }
    /// <summary>
    /// Requests no ad before leaving, unlike Level1 and Level3; only the analytics event is logged
    /// before SelectionScene loads.
    /// </summary>
    void NextBtn()
    {
        AdsManager.Instance.Update_Firebase_Analytics("2_LevelSelection");
        SceneManager.LoadScene("SelectionScene");
    }
}
