/*
 * Rebuilds the dolphin's chosen look for this scene. Start copies the cap, mustache and trail
 * picks stored in GeneralClass onto the matching sprites, records Level3 as the current level and
 * zeroes the coin count. It then starts the dolphin and wave frame loops, each kept alive by
 * Invoke rescheduling. ShowNextBtn is public alongside the static instance, and NextBtn shows a
 * skippable ad before returning to SelectionScene.
 */
using UnityEngine;
#pragma warning disable 0414
using System.Linq;
using UnityEngine.SceneManagement;



public class Level3 : MonoBehaviour
{
    /// <summary>
    /// Filled only when null. Since Unity treats a destroyed component as null, a fresh visit to
    /// the scene points it at the new object.
    /// </summary>
    public static Level3 instance;


    public GameObject[] coins;

    // Use this for initialization
    void Start()
    {

        if (instance == null)
        {
            instance = this;
        }
        #region passing values from level1
        // First match wins within each group. With both dolcap2 and dolcap4 set, dolcap2 shows and
        // dolcap4 is never tested; with none set, no cap sprite changes.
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

				// Trails follow the same lowest-number-first order.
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
        // The coin count starts from zero each time the scene opens, whatever an earlier visit
        // left in it.
        GeneralClass.Level = "Level3";
        GeneralClass.coincount = 0;
        Dolphine1();
        Wave1();

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Wave frames swap every 1.5 s: wave2 shows here, and Wave2 switches back.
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

    /// <summary>
    /// Dolphin frames swap every 1 s, and each half re-schedules the other indefinitely.
    /// </summary>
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
    /// Reveals the next button: opaque sprite, enabled tk2dButton and a further niddle component
    /// added on every call.
    /// </summary>
    public void ShowNextBtn()
    {
        GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("nextbtn").AddComponent<niddle>();


    }
    /// <summary>
    /// The ad request and the analytics event come first, then the scene switch, which destroys
    /// this scene together with its pending Invoke calls.
    /// </summary>
    void NextBtn()
    {
        AdsManager.Instance.Show_Unity_Skippable();
        AdsManager.Instance.Update_Firebase_Analytics("2_LevelSelection");
        SceneManager.LoadScene("SelectionScene");
    }
}
