/*
 * Moves this object toward one of twelve target Transforms picked at random, then picks again on
 * arrival, so it wanders between the targets without stopping. FixedUpdate first sets a speed from
 * the time since the level loaded, from 4 up to 10, and then advances toward the current target by
 * one step. The shared field random holds the current target index. Start must seed it before the
 * first FixedUpdate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveTowardsMultiplePosotions : MonoBehaviour
{
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target5;
    public Transform target6;
    public Transform target7;
    public Transform target8;
    public Transform target9;
  public Transform target10;
    public Transform target11;
    public Transform target12;

    /// <summary>
    /// Units per second, overwritten each physics step from the time tier.
    /// </summary>
    public int speed;
    
    /// <summary>
    /// Random.Range with ints leaves out the maximum, so 1 and 13 give targets 1 to 12. If maxRange
    /// is not above minRange, minRange is returned.
    /// </summary>
    public int minRange = 1;
    public int maxRange = 13;
    /// <summary>
    /// Current target index; a value outside 1 to 12 falls to the default case.
    /// </summary>
    public int random;

    /// <summary>
    /// Scaled time since level load, so a lowered Time.timeScale also slows how fast the tiers
    /// advance.
    /// </summary>
    public float timeSinceStart;

    void Start()
    {
        random = Random.Range(minRange, maxRange);
    }

    void FixedUpdate()
    {

        timeSinceStart = Time.timeSinceLevelLoad;

       // Tier ends are open: at exactly 10, 20, 30, 50, 70 or 100 seconds no branch runs, and
       // speed keeps its previous value for that step.
       if (timeSinceStart < 10)
       {
        speed = 4;
       }

       if (timeSinceStart > 10 && timeSinceStart < 20)
       {
        speed = 5;
       }

       if (timeSinceStart > 20 && timeSinceStart < 30)
       {
        speed = 6;
       }

       if (timeSinceStart > 30 && timeSinceStart < 50)
       {
        speed = 7;
       }

       if (timeSinceStart > 50 && timeSinceStart < 70)
       {
        speed = 8;
       }

       if (timeSinceStart > 70 && timeSinceStart < 100)
       {
        speed = 9;
       }

       if (timeSinceStart > 100)
       {
        speed = 10;
       }
    // Inside FixedUpdate, deltaTime is the fixed step. At 0.02 s and speed 4, that is 0.08 units
    // per step.
    float step =  speed * Time.deltaTime; // calculate distance to move

        switch(random)
        {
	    // An index outside 1 to 12 matches no case, and it is never re-rolled here, so the object
	    // stays still.
	    default:
            	break;
            case 1:
                // MoveTowards never overshoots and returns the target itself when within one step,
                // so the equality below eventually holds.
                transform.position = Vector3.MoveTowards(this.transform.position, target1.position, step);  
                if (transform.position == target1.position)
            {
                // A new roll can repeat the same index. The object is then already on that target,
                // so the next step rolls again.
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 2:
                transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
                if (transform.position == target2.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 3:
                transform.position = Vector3.MoveTowards(transform.position, target3.position, step);
                if (transform.position == target3.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 4:
                transform.position = Vector3.MoveTowards(transform.position, target4.position, step); 
                if (transform.position == target4.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 5:
                transform.position = Vector3.MoveTowards(transform.position, target5.position, step);   
                if (transform.position == target5.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 6:
                transform.position = Vector3.MoveTowards(transform.position, target6.position, step); 
                if (transform.position == target6.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 7:
                transform.position = Vector3.MoveTowards(transform.position, target7.position, step); 
                if (transform.position == target7.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 8:
                transform.position = Vector3.MoveTowards(transform.position, target8.position, step); 
                if (transform.position == target8.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 9:
                transform.position = Vector3.MoveTowards(transform.position, target9.position, step);   
                if (transform.position == target9.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 10:
                transform.position = Vector3.MoveTowards(transform.position, target10.position, step);    
                if (transform.position == target10.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 11:
                transform.position = Vector3.MoveTowards(transform.position, target11.position, step);
                if (transform.position == target11.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
            case 12:
                transform.position = Vector3.MoveTowards(transform.position, target12.position, step); 
                if (transform.position == target12.position)
            {
                random = Random.Range(minRange, maxRange);
            }
                break;
        }
    }

    /// <summary>
    /// Waits two seconds, then ends with no further action.
    /// </summary>
    IEnumerator Wait()
 {
     yield return new WaitForSeconds(2);
 }
}
