/*
 * Makes a character wander. It walks for walkTime seconds in one of four random directions, then
 * stands still for waitTime seconds before picking another. Movement is set through the
 * Rigidbody2D velocity, while the Animator receives input_x, input_y and isWalking to match.
 * Wandering pauses while TextBoxActivator reports the player in range, and pressing Action there
 * stops the NPC where it stands.
 */
using UnityEngine;

public class NPCAnimation : MonoBehaviour
{
    public bool isMoving;

    int direction;

    Rigidbody2D rb;
    Animator anim;

    public float walkTime;
    float walkCounter;
    public float waitTime;
    float waitCounter;
    public float moveSpeed = 4f;

    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        anim = gameObject.GetComponent<Animator>();

        waitCounter = waitTime;
        walkCounter = walkTime;

        ChooseDirection();
    }

    // Update is called once per frame
    void Update()
    {
        if (isMoving)
        {
            walkCounter -= Time.deltaTime;

            // Direction codes are 0 left, 1 right, 2 down and 3 up. The Animator's input floats
            // are not reset when the NPC stops.
            switch (direction)
            {
                case 0:
                    anim.SetFloat("input_x", -1);
                    anim.SetFloat("input_y", 0);
                    rb.velocity = new Vector2(-moveSpeed, 0);
                    break;

                case 1:
                    anim.SetFloat("input_x", 1);
                    anim.SetFloat("input_y", 0);
                    rb.velocity = new Vector2(moveSpeed, 0);
                    break;

                case 2:
                    anim.SetFloat("input_y", -1);
                    anim.SetFloat("input_x", 0);
                    rb.velocity = new Vector2(0, -moveSpeed);
                    break;

                case 3:
                    anim.SetFloat("input_y", 1);
                    anim.SetFloat("input_x", 0);
                    rb.velocity = new Vector2(0, moveSpeed);
                    break;
            }

            if (walkCounter <= 0)
            {
                isMoving = false;
                anim.SetBool("isWalking", false);
                // Restarting the wait here is what gives each stop its full waitTime.
                waitCounter = waitTime;
            }
        }
        else
        {
            waitCounter -= Time.deltaTime;
            // Velocity is zeroed on every waiting frame, which also halts an NPC stopped by the
            // Action press below.
            rb.velocity = Vector2.zero;

            // waitCounter stays at or below zero once a wait has ended. An NPC halted by Action
            // therefore keeps standing while the player is in range, then picks a new direction on
            // the first frame the player leaves.
            if (waitCounter <= 0 && TextBoxActivator.playerInTrigger == false)
            {
                ChooseDirection();
            }
        }

        if (TextBoxActivator.playerInTrigger == true)
        {
            if (Input.GetButtonDown("Action"))
            {
                isMoving = false;
                anim.SetBool("isWalking", false);
            }
        }
    }

    public void ChooseDirection()
    {
        // The int overload excludes the upper bound, giving 0 to 3.
        direction = Random.Range(0, 4);
        isMoving = true;

        anim.SetBool("isWalking", true);

        walkCounter = walkTime;
    }
}
