/*
 * Moves the player with the Horizontal and Vertical axes at speed units a second and keeps its
 * facing in direcao, which warps, doors and music zones read. Direction codes are NPCAnimation's:
 * 0 left, 1 right, 2 down and 3 up; the vertical axis wins when both move. The Animator receives
 * input_x, input_y and isWalking to match. Standing still keeps the last facing.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public static int direcao;

    public float speed;

    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        float x = Input.GetAxisRaw("Horizontal");
        float y = Input.GetAxisRaw("Vertical");

        if (x != 0 || y != 0)
        {
            transform.position += new Vector3(x, y, 0) * speed * Time.deltaTime;

            if (y != 0)
            {
                direcao = y < 0 ? 2 : 3;
            }
            else
            {
                direcao = x < 0 ? 0 : 1;
            }

            anim.SetFloat("input_x", x);
            anim.SetFloat("input_y", y);
            anim.SetBool("isWalking", true);
        }
        else
        {
            anim.SetBool("isWalking", false);
        }
    }
}
