/*
 * Manages a nitrous boost meter for the car. Update drains or refills nosAmount and copies it to a
 * UI fill sprite. startNos or the N key starts a coroutine that keeps pushing the rigidbody
 * forward until the meter empties. Touching colliders tagged Terrain switches the car controller
 * into drift mode.
 */
using UnityEngine;
using System.Collections;

public class CarExtras : MonoBehaviour
{   
    public GameObject nos;
    public UISprite nosSprite;
    bool isNosStarted;
    float nosAmount;
	// Use this for initialization
	void Start ()
	{
		nosSprite = GameObject.Find("nos").GetComponent<UISprite>();
	}

    public void startNos()
    {
       // Boost only starts when it is not already running and the meter holds more than 0.05.
       if(isNosStarted == false && nosAmount >0.05f)
       {
           nos.SetActive(true);
           isNosStarted = true;
           StartCoroutine(nosFunc());
       } 
    }
	void Update ()
	{

         // Uses the same start condition as startNos, but on key release this path also turns on
         // the camera motion-blur effect.
         if(Input.GetKeyUp(KeyCode.N) == true &&  isNosStarted == false && nosAmount >0.05f)
       {
           nos.SetActive(true);
           isNosStarted = true;
            StartCoroutine(nosFunc());
            Camera.main.GetComponent<AmplifyMotionEffect>().enabled = true;

       } 

        if (isNosStarted == true)
        {     
                // Once the meter reaches zero, boost stops and the motion-blur components are
                // turned off. Clearing isNosStarted also ends the coroutine chain.
                if(nosAmount <= 0)
                {
                    nosAmount = 0;
                    isNosStarted = false;
                    nos.SetActive(false);
                     Camera.main.GetComponent<AmplifyMotionEffect>().enabled = false;
                       if(Camera.main.GetComponent<AmplifyMotionCamera>() != null)
                       {
                            Camera.main.GetComponent<AmplifyMotionCamera>().enabled =false;
                       }
                }
                // Drains 0.05 per second, so a full meter of 1 lasts about 20 seconds of boost.
                nosAmount -= 0.05f * Time.deltaTime;
        }
        else
        {
            // Refills 0.01 per second while idle, so going from empty to the cap of 1 takes about
            // 100 seconds.
            nosAmount += Time.deltaTime * 0.01f;
            if(nosAmount >1)
            {
                nosAmount = 1;
            }
        }
        
        nosSprite.fillAmount = nosAmount;
	}
	
	void OnCollisionStay(Collision  c)
	{
          // Runs every physics step while in contact, so touching anything not tagged Terrain
          // turns drift mode back off.
          if(c.collider.tag == "Terrain")
            {
                gameObject.GetComponent<CarControllerV2>().driftMode = true;
            }
            else
            {
                gameObject.GetComponent<CarControllerV2>().driftMode = false;
            }
	}
	 IEnumerator nosFunc()
    
    {   Debug.Log("Isnosstarted" + isNosStarted);

        // Each pass waits 0.1 s, adds an instant forward velocity change of 40, then starts a new
        // copy of itself. The chain stops when a pass finds isNosStarted false.
        if(isNosStarted ==true)
        {   
             
            yield return new WaitForSeconds(0.1f);
            rigidbody.AddForce(gameObject.transform.forward * 40.0f, ForceMode.VelocityChange);
            Debug.Log("Nossing");
            StartCoroutine("nosFunc");
        }
        
    }
}
