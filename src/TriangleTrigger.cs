/*
 * Any collider entering this trigger shows the shared arrow object, turned trianguloRotation
 * degrees about Z and moved to (CX, CY); any collider leaving hides it.
 */
using UnityEngine;



public class TriangleTrigger : MonoBehaviour //dispara o script do proximo alvo (triangulos)
{
    public GameObject triangulo;
    public float trianguloRotation;
    public float CX;
    public float CY;


    private void OnTriggerEnter2D(Collider2D col)
    {
        triangulo.SetActive(true);
        triangulo.transform.rotation = Quaternion.Euler(0, 0, trianguloRotation);
        triangulo.transform.position = new Vector3(CX, CY, 0);



    }

    private void OnTriggerExit2D(Collider2D col)
    {
        triangulo.SetActive(false);

    }
}
