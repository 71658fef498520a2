using UnityEngine;

public class FollowCam2 : MonoBehaviour
{
    GameObject dolphin;
    float speed = 10f;
    // Start is called before the first frame update
    void Start()
    {
        dolphin = GameObject.Find("dolphine1");  
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y > -0.85f)
        {
            if (transform.position.y <= 0)
            {
                transform.position = new Vector3(transform.position.x, dolphin.transform.position.y, -10);
            }
        }
        
        if(transform.position.y > 0)
        {
            print("up...!!!");
            // Clamp just inside the band so next frame's follow check, which needs y above -0.85
            // and at most 0, still fires.
            transform.position = new Vector3(transform.position.x, -0.001f, -10);
        }
        if (transform.position.y < -0.85f)
        {
            print("Down...!!!");
            // -0.84999 likewise stays just above the -0.85 edge.
            transform.position = new Vector3(transform.position.x, -0.84999f, -10);
        }
    }
}
