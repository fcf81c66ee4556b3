/*
 * Teleports the Player-tagged object to one of four slots or nine advanced slots. It responds to
 * arrow keys and numeric keypad presses in Update, and to the public Slot1 to Slot4 methods. Each
 * move sets the position directly, so it is instant, and the target is searched for again by tag
 * every time. The arrow and keypad checks are independent ifs, so if several keys go down in the
 * same frame, each move runs in order and the last one checked decides where the player ends up.
 */
using UnityEngine;

public class MoveToThisSlot : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Four basic slot positions; arrows and Slot1 to Slot4 pick among them.
    /// </summary>
    public Transform Obj1;
    public Transform Obj2;
    public Transform Obj3;
    public Transform Obj4;

    /// <summary>
    /// Replaced by a fresh tag lookup on every move, so a value assigned in the inspector is never
    /// the one used.
    /// </summary>
    public Transform Player;

    /// <summary>
    /// Nine advanced slots, laid out by the keypad grid: 7, 8, 9 map to AdvObj1 to AdvObj3, 4, 5, 6
    /// map to AdvObj4 to AdvObj6, and 1, 2, 3 map to AdvObj7 to AdvObj9.
    /// </summary>
    public Transform AdvObj1;
    public Transform AdvObj2;
    public Transform AdvObj3;

    public Transform AdvObj4;
    public Transform AdvObj5;
    public Transform AdvObj6;

    public Transform AdvObj7;
    public Transform AdvObj8;
    public Transform AdvObj9;
    public Transform newPosition;



    public void Slot1(){
        // FindGameObjectWithTag finds only active objects. Once the player is disabled, for
        // example by DeactivatePlayer, it returns null, and reading .transform then throws.
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Player.position = Obj1.position;

    }

     public void Slot2(){
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Player.position = Obj2.position;

    }


     public void Slot3(){
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Player.position = Obj3.position;

    }

     public void Slot4(){
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Player.position = Obj4.position;

    }

void Start() {
}

  void Update() {
        // Up goes to Obj2, Left to Obj1, Down to Obj4 and Right to Obj3, matching Slot2, Slot1,
        // Slot4 and Slot3.
        if (Input.GetKeyDown (KeyCode.UpArrow))
            {
                Player = GameObject.FindGameObjectWithTag("Player").transform;
                Player.position = Obj2.position;
            }
        if (Input.GetKeyDown (KeyCode.LeftArrow))
            {
                Player = GameObject.FindGameObjectWithTag("Player").transform;
                Player.position = Obj1.position;
            }
        if (Input.GetKeyDown (KeyCode.DownArrow))
            {
                Player = GameObject.FindGameObjectWithTag("Player").transform;
                Player.position = Obj4.position;
            }
        // If Up and Right both go down in one frame, the player passes through Obj2 and ends at
        // Obj3.
        if (Input.GetKeyDown (KeyCode.RightArrow))
            {
                Player = GameObject.FindGameObjectWithTag("Player").transform;
                Player.position = Obj3.position;
            }
            
            
            
            // Advanced
            if (Input.GetKeyDown (KeyCode.Keypad7))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj1.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad8))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj2.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad9))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj3.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad4))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj4.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad5))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj5.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad6))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj6.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad1))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj7.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad2))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj8.position;
        }
        if (Input.GetKeyDown (KeyCode.Keypad3))
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
            Player.position = AdvObj9.position;
        }

}

}
