/*
 * When a Player-tagged object touches this object, the assigned player is disabled and all scaled
 * game time drops to one fifth.
 */
using UnityEngine;

public class DeactivatePlayer : MonoBehaviour
{
    public GameObject player;

    void OnCollisionEnter(Collision c)
    {
        if (c.gameObject.tag=="Player")
        {
           player.gameObject.SetActive(false);
           Time.timeScale = 0.2f;
        }
    }


}
